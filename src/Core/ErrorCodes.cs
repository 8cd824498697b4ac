namespace AxUnit.Runner.Core
{
    /// <summary>
    /// The codes that an <see cref="ExpectedException"/> carries.
    /// </summary>
    public enum ErrorCodes
    {
        PACKAGE_NO_APP_PACKAGE,
    }
}
