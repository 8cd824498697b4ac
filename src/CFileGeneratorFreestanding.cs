/*
 * Holds the metadata for the freestanding C runner, whose mainCRTStartup zeroes each result
 * variable and calls axunit_TestEnvironment once per test, printing nothing.
 */
namespace LLVM.Runner.Generator
{
    using AxUnit.Runner.Core.MetaData;
    using System.Collections.Generic;
    using AxUnit.Runner.Core.MetaData.TestCaseData;

    public partial class CFileGeneratorFreestanding
    {
        private TestMetaData TestMeta { get; }

        private IReadOnlyList<TestCase> TestCases => TestMeta.TestCasesMetaData.TestsMetaInformation;

        public CFileGeneratorFreestanding(TestMetaData testMeta)
        {
            TestMeta = testMeta;
        }
    }
}
