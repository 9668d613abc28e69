/*
 * Deletes downloaded client zip packages and local manifest files from the updates folder, keeping
 * those that belong to the connect manager's current and previous versions. ProcessInternal builds
 * up to two keep-names per file type from those versions. It then passes each file list to
 * DeleteFiles, which skips matching names and deletes the rest. UpdatesFolder and ConnectManager
 * come from DownloadFilesBaseTask.
 */
using System;
using System.IO;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall.Setup
{
    /// <summary>
    /// This task will remove any previously downloaded client files.
    /// </summary>
    public class PurgeOldClientFilesTask : DownloadFilesBaseTask
    {
        private readonly IClientConnectManager _connectManager;
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        public override int MaximumProgressValue
        {
            get { return 3; }
        }

        public PurgeOldClientFilesTask(IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility)
            : base(connectManager, operatingSystemUtility)
        {
            _taskName = "Purging old client files...";
            _connectManager = connectManager;
            _operatingSystemUtility = operatingSystemUtility;
        }

        protected override void ProcessInternal()
        {
            Log.Info("Purging old manifest and zip files...");
            // Both lists are read before any deletion, and the zip pattern matches names that
            // start with Client and end in .zip.
            var zipFiles = Directory.GetFiles(UpdatesFolder, "Client*.zip");
            var manifestFiles = Directory.GetFiles(UpdatesFolder, "ClientManifest*.json");

            // A keep-name left null protects no file for that slot, which happens when the
            // matching version string is blank.
            string ignoreZip1 = null;
            string ignoreJson1 = null;
            string ignoreZip2 = null;
            string ignoreJson2 = null;
            
            if (!string.IsNullOrWhiteSpace(ConnectManager.CurrentVersion))
            {
                ignoreZip1 = ClientDownloadManifest.CreateClientZipFileName(ConnectManager.CurrentVersion);
                ignoreJson1 = ClientDownloadManifest.CreateLocalManifestFileName(ConnectManager.VersionCurrent);
            }

            if (!string.IsNullOrWhiteSpace(ConnectManager.PreviousVersion))
            {
                ignoreZip2 = ClientDownloadManifest.CreateClientZipFileName(ConnectManager.PreviousVersion);
                ignoreJson2 = ClientDownloadManifest.CreateLocalManifestFileName(ConnectManager.VersionPrevious);
            }

            DeleteFiles(zipFiles, ignoreZip1, ignoreZip2);
            DeleteFiles(manifestFiles, ignoreJson1, ignoreJson2);           
        }

        /// <summary>
        /// Names are compared case-insensitively against the bare file name. For example, a file
        /// ClientX.ZIP is kept when a keep-name is clientx.zip. A failed delete is logged as a
        /// warning and the remaining files are still processed, and the task is not marked failed.
        /// </summary>
        private void DeleteFiles(string[] files, string ignoreFile1, string ignoreFile2)
        {
            foreach (var file in files)
            {
                var fileInfo = new FileInfo(file);
                if (ignoreFile1 != null && string.Compare(fileInfo.Name, ignoreFile1, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    continue;
                }

                if (ignoreFile2 != null && string.Compare(fileInfo.Name, ignoreFile2, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    continue;
                }

                try
                {
                    Log.Info($"Purging file [{file}]");
                    fileInfo.Delete();
                }
                catch (Exception ex)
                {
                    Log.Warn($"Unable to clean up file [{file}].", ex);
                }
            }
        }
    }
}
