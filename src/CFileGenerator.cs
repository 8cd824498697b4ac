/*
 * Holds the metadata that TransformText turns into the hosted C runner, where TestCases supplies
 * the result variables and IDs it emits.
 */
namespace LLVM.Runner.Generator
{
    using AxUnit.Runner.Core.MetaData;
    using AxUnit.Runner.Core.MetaData.TestCaseData;
    using System.Collections.Generic;

    public partial class CFileGenerator
    {
        private TestMetaData TestMeta { get; }

        private IReadOnlyList<TestCase> TestCases => TestMeta.TestCasesMetaData.TestsMetaInformation;

        public CFileGenerator(TestMetaData testMeta)
        {
            TestMeta = testMeta;
        }
    }
}
