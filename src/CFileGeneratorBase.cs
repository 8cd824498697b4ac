namespace LLVM.Runner.Generator
{
    using System.Text;

    /// <summary>
    /// The base of the preprocessed templates: collects what they write.
    /// </summary>
    public class CFileGeneratorBase
    {
        protected StringBuilder GenerationEnvironment { get; } = new StringBuilder();

        protected ToStringInstanceHelper ToStringHelper { get; } = new ToStringInstanceHelper();

        public void Write(string textToAppend)
        {
            GenerationEnvironment.Append(textToAppend);
        }
    }
}
