using System;
using System.IO;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;

namespace DalveRio.Pos.ClientInstall.Setup
{
    /// <summary>
    /// Unzips a client zip to the /Updates folder.
    /// </summary>
    public class UnpackClientZipTask : TaskItem
    {
        private readonly string _localClientZipPath;
        private readonly string _currentVersionFolder;

        /// <summary>
        /// Mutable so the progress window can show the current phase and the file being extracted;
        /// starts as the version-specific label.
        /// </summary>
        private string _taskName;

        /// <summary>
        /// Name of the task displayed in the UI progress window.
        /// </summary>
        public override string TaskName => _taskName;

        /// <summary>
        /// 1000 (1,000 unzipped files)
        /// </summary>
        public override int MaximumProgressValue => 1000;

        /// <summary>
        /// Task constructor that sets up all input parameters for the
        /// unpacking of a version zip.
        /// </summary>
        /// <param name="version">Version to unzip (e.g. 1.2.3.4)</param>
        public UnpackClientZipTask(Version version)
        {
            _taskName = string.Format("Unpacking {0} client zip", version);
            // Install root comes from the registry; when the value is missing or not a string, the
            // fixed default root is used instead.
            var loc = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
            var updatesFolder = Path.Combine(loc ?? "C:\\DalveRio", "Updates");
            // Path of the zip previously downloaded for this version; this task only extracts it
            // and never downloads.
            _localClientZipPath = ClientDownloadManifest.CreateLocalZipFilePath(version);
            // Every version extracts into the same CurrentVersion folder.
            _currentVersionFolder = Path.Combine(updatesFolder, "CurrentVersion");
        }

        /// <summary>
        /// Unzip the version's client zip to the update manager.
        /// </summary>
        public override void ProcessTask()
        {
            _taskName = "Unzipping client files to updates folder.";
            CallOnProgressChange();

            Log.Info($"Unzipping [{_localClientZipPath}] to directory [{_currentVersionFolder}]");
            try
            {
                var extractor = new ManifestZipExtractionTool(_localClientZipPath, _currentVersionFolder, true);
                // Fires once per extracted file, relabelling the task so the UI shows the file in
                // progress.
                extractor.OnFileChange += file =>
                {
                    _taskName = $"Extracting: {file}";
                    CallOnProgressChange();
                };
                extractor.Extract();
                Log.Info($"Zip file [{_localClientZipPath}] has been extracted to [{_currentVersionFolder}].");
            }
            catch (Exception ex)
            {
                Log.Error($"Failed to unzip client component files.  Unable to continue.", ex);
                ErrorMessage = $"Failed to unzip client component files.  Error: {ex.Message}";
                // A failed extraction stops the installer, since later steps depend on the
                // unpacked files.
                IsSuccess = AllowContinue = false;
            }
        }
    }
}
