/*
 * Base for tasks that build and clean up diagnostic zip files. It offers two ways to add a file to
 * an open zip stream. One caps the total zip at MaximumZipSize and also echoes its warnings to an
 * optional log writer. The other adds the file without checks. CleanUp deletes a working folder
 * and a zip file, logging failures rather than throwing.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace DalveRio.Pos.ClientInstall
{
    public abstract class UploadZipTask : TaskItem
    {
        private const int MaximumZipSize = 104857600;    // 100 megabytes

        /// <summary>
        /// Adds filePath as an entry named by its file name, reading through FileShare.ReadWrite so
        /// files still open for writing elsewhere can be copied. Each call opens its own ZipArchive
        /// in Update mode with leaveOpen, so zipStream must be readable, writable and seekable and
        /// stays open afterwards. If the stream then exceeds the limit, the entry is removed again;
        /// for example, a 90 MB zip plus a 15 MB file reaches 105 MB, which is over 100 MB.
        /// </summary>
        protected void AddFileToZipArchive(FileStream zipStream, StreamWriter logWriter, string filePath)
        {
            if (!File.Exists(filePath))
            {
                LogWarning($"File [{filePath}] not found. - skipped.", logWriter);
                return;
            }

            var fileInfo = new FileInfo(filePath);

            try
            {
                using (var archive = new ZipArchive(zipStream, ZipArchiveMode.Update, true))
                {
                    var newEntry = archive.CreateEntry(fileInfo.Name);
                    newEntry.LastWriteTime = File.GetLastWriteTime(filePath);
                    using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var zipEntryStream = newEntry.Open())
                        fileStream.CopyTo(zipEntryStream);
                }

                // The length is read after the archive is disposed, when the new entry has
                // actually been written to the stream.
                var currentZipSize = zipStream.Length;
                if (currentZipSize <= MaximumZipSize) 
                    return;                
            }
            catch (Exception ex1)
            {
                LogWarning($"Failed to add [{fileInfo.Name}] to the zip file - skipped.", logWriter);
                TaskItem.Log.Warn(ex1);
                return;
            }

            // A fresh archive is opened to remove the just-added entry, which is looked up again
            // by name.
            using (var archive = new ZipArchive(zipStream, ZipArchiveMode.Update, true))
            {
                var entry = archive.GetEntry(fileInfo.Name);
                entry?.Delete();
            }

            // The limit is divided by 1048576 bytes per MB, so the message shows 100 MB.
            LogWarning($"File [{fileInfo.Name}] would exceed maximum zip file size [{(double) MaximumZipSize / 1048576} MB] - skipped.", logWriter);
        }

        /// <summary>
        /// Adds the file with no size limit and no error handling, so exceptions from reading the
        /// file or writing the zip reach the caller.
        /// </summary>
        protected void AddFileToZipArchive(FileStream zipStream, string filePath)
        {
            if (!File.Exists(filePath))
            {
                TaskItem.Log.Warn($"File [{filePath}] not found. - skipped.");
                return;
            }

            var fileInfo = new FileInfo(filePath);

            using (var archive = new ZipArchive(zipStream, ZipArchiveMode.Update, true))
            {
                archive.CreateEntryFromFile(filePath, fileInfo.Name);
            }
        }

        /// <summary>
        /// Always writes to the task log; the extra log writer is optional and skipped when it is
        /// null.
        /// </summary>
        private static void LogWarning(string message, StreamWriter logFile)
        {
            TaskItem.Log.Warn(message);

            if (logFile == null) 
                return;

            logFile.WriteLine(message);
        }

        /// <summary>
        /// Each deletion is attempted only if its target exists, and a failure in one is logged
        /// without preventing the other.
        /// </summary>
        protected void CleanUp(string tempDir, string zipFile)
        {
            if (Directory.Exists(tempDir))
            {
                TaskItem.Log.Info($"Diagnostics collector deleting working folder [{tempDir}]");

                try
                {
                    Directory.Delete(tempDir, true);
                }
                catch (Exception ex1)
                {
                    TaskItem.Log.Error($"Diagnostics collector failed to delete temp folder [{tempDir}].", ex1);
                }
            }

            if (File.Exists(zipFile))
            {
                TaskItem.Log.Info($"Diagnostics collector deleting working file [{zipFile}]");

                try
                {
                    File.Delete(zipFile);
                }
                catch (Exception ex1)
                {
                    TaskItem.Log.Error($"Diagnostics collector failed to delete temp zip file [{zipFile}].", ex1);
                }
            }
        }
    }
}
