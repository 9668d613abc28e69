/*
 * Decompresses a gzip file into the same folder under its name minus the last extension. It
 * returns 0 on success or -1 on failure instead of throwing, and logs progress and errors through
 * the logger it is given.
 */
using System;
using System.IO;
using System.IO.Compression;
using log4net;

namespace DalveRio.Pos.Utilities
{
    public static class ZipHelper
    {
        public static int UnzipGzipFile(ILog log, string gzipFile, bool deleteGzipOnCompletion)
        {
            log.Info($"Decompressing gzip file [{gzipFile}]");

            try
            {
                var gzipFileInfo = new FileInfo(gzipFile);
            
                using (FileStream fileToUnzip = File.OpenRead(gzipFile))
                {
                    var fileName = gzipFileInfo.FullName;

                    // Only the final extension is dropped, so data.xml.gz becomes data.xml; an
                    // existing file with that name is overwritten.
                    using (FileStream decompressedFile = File.Create(fileName.Remove(fileName.Length - gzipFileInfo.Extension.Length)))
                    {
                        using (var gzip = new GZipStream(fileToUnzip, CompressionMode.Decompress))
                        {
                            gzip.CopyTo(decompressedFile);
                            log.Info($"Decompressed file [{gzipFileInfo.Name}]");
                        }
                    }
                }

                if(deleteGzipOnCompletion)
                {
                    // A failed delete only logs a warning and still returns 0, because
                    // decompression has already succeeded.
                    try
                    {
                        File.Delete(gzipFile);
                    }
                    catch(Exception ex)
                    {
                        log.Warn($"Unable to clean up file [{gzipFile}]", ex);
                    }
                }

                return 0;
            }
            catch(Exception ex)
            {
                log.Error($"Failed to decompress gzip file [{gzipFile}]", ex);
                // The log message names the path that failed, so callers need only check for -1.
                return -1;
            }
        }
    }
}
