/*
 * Runs Program.Main end to end against zipped .app packages built in a temporary root, capturing
 * the console and checking the exit code, printed text and the C file at Output. Input builds each
 * test's package folder, Run swaps the console around one call of Main, and Dispose deletes the
 * root recursively, taking every input folder and runner.c with it.
 */
namespace LLVM.Runner.Generator.Tests
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using Xunit;

    /// <summary>
    /// Runs the tool through Program.Main on temporary folders. The tests share the console, so
    /// they stay in one class, which xunit does not run in parallel.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// Two cases, so the tests can check their order in the output and the loop bound of 2.
        /// </summary>
        private const string Meta = "<TestCasesMeta><TestCase ID=\"T.First\" ResultVariable=\"r_first\"/>"
            + "<TestCase ID=\"T.Second\" ResultVariable=\"r_second\"/></TestCasesMeta>";

        /// <summary>
        /// xunit makes a new instance per test, so each test gets its own empty root.
        /// </summary>
        private readonly DirectoryInfo root = Directory.CreateTempSubdirectory();

        public void Dispose() => root.Delete(true);

        /// <summary>
        /// Makes a folder holding one .app per entry, each a zip with a TestCasesMeta.xml of that
        /// content, or with no such entry where the content is empty.
        /// </summary>
        private string Input(params string[] metas)
        {
            // A fresh GUID-named folder keeps two Input calls in one test from sharing packages.
            string dir = root.CreateSubdirectory(Guid.NewGuid().ToString()).FullName;
            // Packages are named 0.app, 1.app and so on; with no entries the folder holds no
            // package at all.
            for (int i = 0; i < metas.Length; i++)
            {
                using ZipArchive zip = ZipFile.Open(Path.Combine(dir, i + ".app"), ZipArchiveMode.Create);
                using StreamWriter writer = new StreamWriter(zip.CreateEntry(metas[i] == "" ? "Other.xml" : "TestCasesMeta.xml").Open());
                // The writer is disposed before the archive, so this text is flushed into the
                // entry before the zip is closed.
                writer.Write(metas[i]);
            }

            return dir;
        }

        private string Output => Path.Combine(root.FullName, "runner.c");

        private (int Code, string Text) Run(params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter captured = new StringWriter();
            // Restoring in finally keeps a throwing Main from leaving later tests writing to this
            // discarded writer.
            Console.SetOut(captured);
            try
            {
                // The tuple is evaluated left to right, so the captured text holds everything Main
                // printed.
                return (Program.Main(args), captured.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void WritesRunnerOverExistingFile()
        {
            File.WriteAllText(Output, "old");

            Assert.Equal(0, Run("-i", Input(Meta), "-o", Output).Code);

            string c = File.ReadAllText(Output);
            Assert.StartsWith("\r\n#include <stdio.h>", c);
            Assert.Contains("extern unsigned char r_first;\r\nextern unsigned char r_second;", c);
            Assert.Contains("    r_first = 0;\r\n    r_second = 0;", c);
            // The loop bound is the count of test cases in Meta.
            Assert.Contains("i < 2; ++i", c);
            Assert.Contains("{\\\"testCase\\\": \\\"T.First\\\",\");\r\n    printf(\"\\\"status\\\": \\\"%s\\\",\", getStatus(r_first));\r\n"
                + "    printf(\"\\\"message\\\": \\\"\\\"}\");\r\n    printf(\",\");\r\n    printf(\"{\\\"testCase\\\": \\\"T.Second\\\"", c);
        }

        [Fact]
        public void WritesFreestandingRunner()
        {
            Assert.Equal(0, Run("-i", Input(Meta), "-o", Output, "--freestanding").Code);

            string c = File.ReadAllText(Output);
            Assert.Contains("mainCRTStartup(void)\r\n{\r\n    r_first = 0;\r\n    r_second = 0;", c);
            // The freestanding runner only resets the result variables and prints nothing.
            Assert.DoesNotContain("printf", c);
        }

        [Fact]
        public void PlaylistLeavesOutputAsIs()
        {
            string input = Input(Meta);
            string playlist = Path.Combine(root.FullName, "playlist.txt");
            File.WriteAllText(playlist, "not read");
            Run("-i", input, "-o", Output);
            string without = File.ReadAllText(Output);

            // The playlist file is never parsed, so the output matches the run without -p.
            Assert.Equal(0, Run("-i", input, "-o", Output, "-p", playlist).Code);
            Assert.Equal(without, File.ReadAllText(Output));
        }

        [Fact]
        public void PrintsVersionAndHelp()
        {
            Assert.Equal((0, "1.0.0.0" + Environment.NewLine), Run("--version"));
            Assert.Contains("-f|--freestanding", Run("--help").Text);
        }

        /// <summary>
        /// With no metas the folder is empty; two metas give two packages; an empty meta gives a
        /// package lacking TestCasesMeta.xml; an unclosed root fails XML loading.
        /// </summary>
        [Theory]
        [InlineData("Expected exactly one .app package.")]
        [InlineData("Expected exactly one .app package.", Meta, Meta)]
        [InlineData("Resource 'TestCasesMeta.xml' not found in package", "")]
        [InlineData("Unexpected end of file", "<TestCasesMeta>")]
        public void FailsOnUnusablePackages(string reason, params string[] metas)
        {
            (int code, string text) = Run("-i", Input(metas), "-o", Output);

            // Failures print the reason, return -1 and leave no output file behind.
            Assert.Equal(-1, code);
            Assert.StartsWith("Generating C file failed: " + reason, text);
            Assert.False(File.Exists(Output));
        }

        [Theory]
        [InlineData("-o", "runner.c")]
        [InlineData("-i", ".")]
        [InlineData("-i", "missing", "-o", "runner.c")]
        [InlineData("-i", ".", "-o", "runner.c", "-p", "missing")]
        public void RejectsInvalidOptions(params string[] args)
        {
            // Each case lacks an option or names a missing path; runner.c is checked relative to
            // the current directory.
            Assert.NotEqual(0, Run(args).Code);
            Assert.False(File.Exists("runner.c"));
        }
    }
}
