namespace DalveRio.Pos.ClientInstall.Setup
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    using DalveRio.Pos.Utilities;

    using TWS.ConnectManagement;

    /// <summary>
    /// Downloads the client zip file to the local installation Files folder
    /// </summary>
    public class DownloadClientZipTask : DownloadFilesBaseTask
    {
        /// <summary>
        /// The DalveRio version.
        /// </summary>
        private readonly Version _version;

        /// <summary>
        /// Caches the client manifest
        /// </summary>
        private ClientDownloadManifest _clientManifest;

        /// <summary>
        /// Gets the name of the current task.
        /// </summary>
        public override string TaskName
        {
            get
            {
                return this._taskName;
            }
        }

        /// <summary>
        /// Gets  the maximum progress value.
        /// </summary>
        public override int MaximumProgressValue
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadClientZipTask"/> class.
        /// </summary>
        /// <param name="version">
        /// The DalveRio Version.
        /// </param>
        /// <param name="connectManager">
        /// The connect Manager.
        /// </param>
        /// <param name="operatingSystemUtility">
        /// The operatingSystemUtility.
        /// </param>
        public DownloadClientZipTask(Version version, IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility)
            : base(connectManager, operatingSystemUtility)
        {
            this._version = version;
            this._taskName = "Download client zip package";
        }

        /// <summary>
        /// Logic for processing this task.
        /// </summary>
        protected override void ProcessInternal()
        {
            // version.txt is rewritten on every run, before the manifest is read, and points
            // CurrentDir at the DalveRio folder inside the current version folder.
            string versionFilePath = Path.Combine(this.UpdatesFolder, "version.txt");
            using (StreamWriter sw = File.CreateText(versionFilePath))
            {
                sw.WriteLine("[Settings]");
                sw.WriteLine(string.Format("CurrentDir={0}", Path.Combine(this.CurrentVersionFolder, "DalveRio")));
            }

            this.CallOnProgressChange();
            this._taskName = "Reading locally saved client manifest.";
            this.CallOnProgressChange();
            // This may be null. In that case an existing zip is kept without any hash check.
            this._clientManifest = ClientDownloadManifest.ReadFromUpdatesFolder(this._version);
            string fileName = ClientDownloadManifest.CreateClientZipFileName(this._version);
            string filePath = Path.Combine(this.UpdatesFolder, fileName);
            // A zip that is missing is always downloaded. One that is present is downloaded again
            // only when a manifest exists and its hash does not match.
            bool download = !File.Exists(filePath);
            if (!download && this._clientManifest != null)
            {
                Log.Info(string.Format("Validating file hash for [{0}]", filePath));
                if (!this._clientManifest.ClientDownloadZip.DoesTargetPathHashMatch(filePath))
                {
                    Log.Warn("File hash did not match.  Re-downloading file.");
                    download = true;
                } 
                else
                {
                    Log.Info("Local client zip file hash matches.");
                }
            }

            if (download)
            {
                this._taskName = "Downloading client install zip package...";
                this.CallOnProgressChange();
                this.DownloadClientFiles(filePath, fileName);
            }
            else
            {
                Log.Info("Skipping download of client install zip package because local content is valid.");
            }
        }

        /// <summary>
        /// Downloads the client zip files
        /// </summary>
        /// <param name="zipSaveFilePath">
        /// The zip Save File Path.
        /// </param>
        /// <param name="zipFileName">
        /// The zip File Name.
        /// </param>
        private void DownloadClientFiles(string zipSaveFilePath, string zipFileName)
        {
            string downloadUrl = string.Format("{0}/{1}", this.BaseCdnUrl, zipFileName);
            this._taskName = string.Format("Downloading client install files from [{0}].", downloadUrl);
            this.CallOnProgressChange();
            Log.Info(this._taskName);
            // The download overwrites the same path that was hash-checked. The new file is not
            // checked again here.
            this.DownloadFilesWebClient.DownloadFile(downloadUrl, zipSaveFilePath);
            this.CallOnProgressChange();
            // The backup copy is made only after a fresh download; a zip that passes the hash
            // check is not backed up.
            if (!this.DoFileBackups)
            {
                return;
            }

            string zipBackupSaveFilePath = Path.Combine(this.BackupUpdatesFolder, zipFileName);
            // This logs the download message a second time, before the task name changes to the
            // backup text.
            Log.Info(this._taskName);
            this._taskName = string.Format("Backupg up client install zip to [{0}].", zipBackupSaveFilePath);
            this.CallOnProgressChange();
            this.BackupFile(zipSaveFilePath, zipBackupSaveFilePath);
        }
    }
}
