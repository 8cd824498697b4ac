namespace LLVM.Runner.Generator
{
    using AxUnit.Runner.Core.MetaData;
    using AxUnit.Runner.Core.MetaData.TestCaseData;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
    public partial class CFileGenerator : CFileGeneratorBase
    {
        public virtual string TransformText()
        {
            this.Write("\r\n#include <stdio.h>\r\n\r\n");

            foreach (TestCase t in TestCases)
            {
                this.Write("extern unsigned char ");
                this.Write(this.ToStringHelper.ToStringWithCulture(t.ResultVariable));
                this.Write(";\r\n");
            }

            this.Write("\r\nextern void axunit_TestEnvironment();\r\n\r\nvoid printTestResults();\r\n\r\nint main(" +
                    ")\r\n{\r\n");

            foreach (TestCase t in TestCases)
            {
                this.Write("    ");
                this.Write(this.ToStringHelper.ToStringWithCulture(t.ResultVariable));
                this.Write(" = 0;\r\n");
            }

            this.Write("\r\n    for (int i = 0; i < ");
            this.Write(this.ToStringHelper.ToStringWithCulture(TestCases.Count));
            this.Write("; ++i)\n    {\n        axunit_TestEnvironment();\n    }\n\n    printTestResults()" +
                    ";\n\n    return 0;\n}\n\nstatic char* NotRun = \"not-run\";\nstatic char* Passed = \"pas" +
                    "sed\";\nstatic char* Failed = \"failed\";\nstatic char* Ignored = \"ignored\";\nstatic char" +
                    "* Error = \"internal-error\";\n\nchar* getStatus(unsigned char testResult)\n{\n    swi" +
                    "tch(testResult)\n    {\n        case 0 : return NotRun;\n        case 1 : return P" +
                    "assed;\n        case 2 : return Failed;\n        case 3 : return Ignored;\n        d" +
                    "efault : return Error;\n    }\n}\n\nvoid printTestResults()\n{\n    printf(\"{\\\"testRe" +
                    "sults\\\":[\");\n\n");

            for (int i = 0; i < TestCases.Count; i++)
            {
                var t = TestCases[i];

                this.Write("    printf(\"{\\\"testCase\\\": \\\"");
                this.Write(this.ToStringHelper.ToStringWithCulture(t.ID));
                this.Write("\\\",\");\r\n    printf(\"\\\"status\\\": \\\"%s\\\",\", getStatus(");
                this.Write(this.ToStringHelper.ToStringWithCulture(t.ResultVariable));
                this.Write("));\r\n    printf(\"\\\"message\\\": \\\"\\\"}\");\r\n");

                if (i < TestCases.Count - 1)
                {
                    this.Write("    printf(\",\");\r\n");
                }
            }

            this.Write("\r\n    printf(\"]}\");\r\n}\r\n");
            return this.GenerationEnvironment.ToString();
        }
    }
}
