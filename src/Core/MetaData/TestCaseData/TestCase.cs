namespace AxUnit.Runner.Core.MetaData.TestCaseData
{
    /// <summary>
    /// A test case: its ID and the C variable that holds its result.
    /// </summary>
    public class TestCase
    {
        public string ID { get; }

        public string ResultVariable { get; }

        public TestCase(string id, string resultVariable)
        {
            ID = id;
            ResultVariable = resultVariable;
        }
    }
}
