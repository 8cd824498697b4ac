namespace AxUnit.Runner.Core
{
    using System;

    /// <summary>
    /// A failure that the runner foresees, with its code.
    /// </summary>
    public class ExpectedException : Exception
    {
        public ErrorCodes ErrorCode { get; }

        public ExpectedException(string message, ErrorCodes errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
