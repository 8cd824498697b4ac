namespace AxUnit.Runner.Core
{
    using AxUnit.Runner.Core.MetaData.TestCaseData;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Reads TestCasesMeta.xml: a root TestCasesMeta holding one TestCase element, with the
    /// attributes ID and ResultVariable, a test case, in the order of the file.
    /// </summary>
    public static class TestMetaDataReader
    {
        public static TestCasesMetaData Read(Stream stream)
        {
            XDocument document = XDocument.Load(stream);

            return new TestCasesMetaData(document.Root.Elements("TestCase")
                .Select(e => new TestCase((string)e.Attribute("ID"), (string)e.Attribute("ResultVariable")))
                .ToList());
        }
    }
}
