namespace AxUnit.Runner.Core.MetaData.CodeCoverage
{
    /// <summary>
    /// Coverage data of the tested functions; this tool reads none.
    /// </summary>
    public class FunctionCoverageData
    {
    }
}
