namespace LLVM.Runner.Generator
{
    /// <summary>
    /// The base of the freestanding template, the same as that of the hosted one.
    /// </summary>
    public class CFileGeneratorFreestandingBase : CFileGeneratorBase
    {
    }
}
