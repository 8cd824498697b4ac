namespace AxUnit.Runner.Core.FileReader
{
    using System;
    using System.IO;
    using System.IO.Compression;

    /// <summary>
    /// Reads the resources of a .app package, which is a zip archive.
    /// </summary>
    public class PackageResourceProvider
    {
        private string PackagePath { get; }

        public PackageResourceProvider(string packagePath)
        {
            PackagePath = packagePath;
        }

        /// <summary>
        /// Hands the stream of the named entry to <paramref name="read"/> and returns its result.
        /// </summary>
        public T ReadResource<T>(string resourceName, Func<Stream, T> read)
        {
            using (ZipArchive archive = ZipFile.OpenRead(PackagePath))
            {
                ZipArchiveEntry entry = archive.GetEntry(resourceName)
                    ?? throw new FileNotFoundException($"Resource '{resourceName}' not found in package '{PackagePath}'.");

                using (Stream stream = entry.Open())
                {
                    return read(stream);
                }
            }
        }
    }
}
