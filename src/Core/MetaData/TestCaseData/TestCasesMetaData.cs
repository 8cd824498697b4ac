namespace AxUnit.Runner.Core.MetaData.TestCaseData
{
    using System.Collections.Generic;

    /// <summary>
    /// The test cases of a package, in the order of TestCasesMeta.xml.
    /// </summary>
    public class TestCasesMetaData
    {
        public IReadOnlyList<TestCase> TestsMetaInformation { get; }

        public TestCasesMetaData(IReadOnlyList<TestCase> testsMetaInformation)
        {
            TestsMetaInformation = testsMetaInformation;
        }
    }
}
