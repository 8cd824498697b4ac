/*
 * Command-line tool that turns a compiled test package into a C runner source file.
 * CommandLineApplication parses and validates the options, then calls OnExecuteAsync. That method
 * reads test metadata from the single .app package in the input directory and renders it with the
 * freestanding generator when -f is given, or the hosted one otherwise. It then writes the result
 * to the output path, and any exception along the way is printed and yields exit code -1.
 */
namespace LLVM.Runner.Generator
{
    using AxUnit.Runner.Core;
    using AxUnit.Runner.Core.FileReader;
    using AxUnit.Runner.Core.MetaData;
    using AxUnit.Runner.Core.MetaData.Playlist;
    using AxUnit.Runner.Core.MetaData.TestCaseData;
    using McMaster.Extensions.CommandLineUtils;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;

    [ExcludeFromCodeCoverage]
    [Command(Name = "LLVM.Runner.Generator", Description = "Generates LLVM runner as C file for linking.")]
    [HelpOption]
    [VersionOptionFromMember("--version", MemberName = nameof(GetVersion))]
    public class Program
    {
        private static string GetVersion => ThisAssembly.AssemblyVersion;

        [Option("-i", CommandOptionType.SingleValue, Description = "The input directory that contains the compiled tests and meta information")]
        [Required]
        [DirectoryExists]
        private string Input { get; set; }

        [Option("-o", CommandOptionType.SingleValue, Description = "The output path of the generated C file.")]
        [Required]
        [LegalFilePath]
        private string Output { get; set; }

        [Option("-p", CommandOptionType.SingleValue, Description = "The path to the playlist file.")]
        [FileExists]
        private string PlayList { get; set; }

        [Option("-f|--freestanding", CommandOptionType.SingleOrNoValue, Description = "Creates a completely freestanding, stdlib-free C file for Windows.")]
        private bool Freestanding { get; set; }

        /// <summary>
        /// Execute binds the parsed options onto a new Program, checks the validation attributes
        /// and returns the exit code of OnExecuteAsync.
        /// </summary>
        public static int Main(string[] args) => CommandLineApplication.Execute<Program>(args);

        /// <summary>
        /// The command-line library finds this method by its name; it runs synchronously and
        /// returns 0 on success.
        /// </summary>
        private int OnExecuteAsync(CommandLineApplication app)
        {
            try
            {
                TestMetaData testMeta = ReadTestMetaData();
                string content;

                if (Freestanding)
                {
                    content = new CFileGeneratorFreestanding(testMeta).TransformText();
                }
                else
                {
                    content = new CFileGenerator(testMeta).TransformText();
                }

                WriteGeneratedFile(content);

                return 0;
            }
            catch (Exception e)
            {
                // Only the message is printed, so inner exceptions and the stack trace are not
                // shown.
                Console.WriteLine("Generating C file failed: " + e.Message);

                return -1;
            }
        }

        private TestMetaData ReadTestMetaData()
        {
            AxUnitPlaylist playlist = null;

            if (PlayList != null)
            {
                playlist = AxUnitPlaylistFactory.GetAllRunningPlaylist();
            }

            // Only the top level of Input is searched; both zero and several .app files end in the
            // exception below.
            string[] packages = Directory.GetFiles(Input, "*.app");

            if (packages.Length != 1)
            {
                throw new ExpectedException(
                    "Expected exactly one .app package.",
                    ErrorCodes.PACKAGE_NO_APP_PACKAGE);
            }

            PackageResourceProvider provider = new PackageResourceProvider(packages.First());
            // The test case list that both generators iterate comes from this TestCasesMeta.xml
            // resource inside the package.
            TestCasesMetaData testCasesMeta = provider.ReadResource<TestCasesMetaData>("TestCasesMeta.xml", TestMetaDataReader.Read);

            return new TestMetaData(testCasesMeta, null, playlist);
        }

        private void WriteGeneratedFile(string content)
        {
            // Creates the file or overwrites an existing one; a missing parent directory throws,
            // which OnExecuteAsync turns into exit code -1.
            File.WriteAllText(Output, content);
        }
    }
}
