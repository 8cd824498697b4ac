namespace LLVM.Runner.Generator
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Turns the values that the templates write into text in the invariant culture.
    /// </summary>
    public class ToStringInstanceHelper
    {
        public string ToStringWithCulture(object objectToConvert)
        {
            return Convert.ToString(objectToConvert, CultureInfo.InvariantCulture);
        }
    }
}
