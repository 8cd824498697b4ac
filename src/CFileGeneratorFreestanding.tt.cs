namespace LLVM.Runner.Generator
{
    using AxUnit.Runner.Core.MetaData;
    using AxUnit.Runner.Core.MetaData.TestCaseData;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
    public partial class CFileGeneratorFreestanding : CFileGeneratorFreestandingBase
    {
        public virtual string TransformText()
        {
            this.Write("\r\n");

            foreach (TestCase t in TestCases)
            {
                this.Write("extern unsigned char ");
                this.Write(this.ToStringHelper.ToStringWithCulture(t.ResultVariable));
                this.Write(";\r\n");
            }

            this.Write("\r\nextern void axunit_TestEnvironment();\r\n\r\nint __stdcall\r\nmainCRTStartup(void)\r" +
                    "\n{\r\n");

            foreach (TestCase t in TestCases)
            {
                this.Write("    ");
                this.Write(this.ToStringHelper.ToStringWithCulture(t.ResultVariable));
                this.Write(" = 0;\r\n");
            }

            this.Write("\r\n    for (int i = 0; i < ");
            this.Write(this.ToStringHelper.ToStringWithCulture(TestCases.Count));
            this.Write("; ++i)\r\n    {\r\n        axunit_TestEnvironment();\r\n    }\r\n\r\n    return 0;\r\n}\r" +
                    "\n");
            return this.GenerationEnvironment.ToString();
        }
    }
}
