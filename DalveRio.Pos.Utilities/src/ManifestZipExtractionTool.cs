namespace DalveRio.Pos.Utilities
{
    using System;
    using System.IO;
    using System.IO.Compression;

    /// <summary>
    /// Extracts a downloaded client zip into a folder, keeping its folder tree and telling
    /// listeners about each file written.
    /// </summary>
    public class ManifestZipExtractionTool
    {
        private readonly string _zipFilePath;
        private readonly string _destinationFolder;
        private readonly bool _overwrite;

        public ManifestZipExtractionTool(string zipFilePath, string destinationFolder, bool overwrite)
        {
            _zipFilePath = zipFilePath;
            _destinationFolder = destinationFolder;
            _overwrite = overwrite;
        }

        /// <summary>
        /// Raised with the zip entry name before each file is written.
        /// </summary>
        public event Action<string> OnFileChange;

        /// <summary>
        /// Files already in the folder are replaced only when overwriting; otherwise they are left
        /// as they are.
        /// </summary>
        public void Extract()
        {
            using (var archive = ZipFile.OpenRead(_zipFilePath))
            {
                foreach (var entry in archive.Entries)
                {
                    var relativePath = entry.FullName.Replace('\\', '/').Replace('/', Path.DirectorySeparatorChar);
                    var targetPath = Path.Combine(_destinationFolder, relativePath);
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(targetPath);
                        continue;
                    }

                    if (!_overwrite && File.Exists(targetPath))
                    {
                        continue;
                    }

                    OnFileChange?.Invoke(entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                    entry.ExtractToFile(targetPath, true);
                }
            }
        }
    }
}
