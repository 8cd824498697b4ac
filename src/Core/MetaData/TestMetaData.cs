namespace AxUnit.Runner.Core.MetaData
{
    using AxUnit.Runner.Core.MetaData.CodeCoverage;
    using AxUnit.Runner.Core.MetaData.Playlist;
    using AxUnit.Runner.Core.MetaData.TestCaseData;

    /// <summary>
    /// What is known of the compiled tests: their cases, coverage data and playlist.
    /// </summary>
    public class TestMetaData
    {
        public TestCasesMetaData TestCasesMetaData { get; }

        public FunctionCoverageData FunctionCoverageData { get; }

        public AxUnitPlaylist Playlist { get; }

        public TestMetaData(TestCasesMetaData testCasesMetaData, FunctionCoverageData functionCoverageData, AxUnitPlaylist playlist)
        {
            TestCasesMetaData = testCasesMetaData;
            FunctionCoverageData = functionCoverageData;
            Playlist = playlist;
        }
    }
}
