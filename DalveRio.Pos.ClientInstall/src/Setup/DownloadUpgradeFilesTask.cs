/*
 * Stages a client upgrade. It first brings the Setup Manager bootstrap installer in the Updates
 * folder up to date, then fetches the versioned client zip from the CDN, saving each manifest
 * locally as JSON. Both downloads go straight to their final path through the shared WebClient and
 * are checked against the manifest hash; a mismatch deletes the file and throws. ProcessInternal
 * runs the bootstrapper step first, so a failure there skips the zip and fails the task.
 * HasSetupManagerBootstrapperChanged and NewClientVersion hold the outcome for callers to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.Utilities.Logging;
using DalveRio.TWS.ConnectManagement;
using Newtonsoft.Json;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class DownloadUpgradeFilesTask : DownloadFilesBaseTask
    {
        /// <summary>
        /// Set only when a local bootstrapper exists and its recorded version differs from the
        /// server's; a missing local file does not set it.
        /// </summary>
        public bool HasSetupManagerBootstrapperChanged { get; set; }

        public override int MaximumProgressValue => 10;

        /// <summary>
        /// Taken from the downloaded client manifest; stays null if the bootstrapper step fails
        /// first or the client manifest cannot be fetched.
        /// </summary>
        public Version NewClientVersion { get; set; }

        public DownloadUpgradeFilesTask(IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility)
            : base(connectManager, operatingSystemUtility)
        {
            _taskName = "Download upgrade files task";
        }

        protected override void ProcessInternal()
        {
            CurrentProgressValue = 1;
            CallOnProgressChange();

            try
            {
                // Order matters: an exception from the bootstrapper step skips DownloadClientZip
                // entirely.
                DownloadSetupManagerBootstrapper();
                DownloadClientZip();
            }

            catch (Exception ex)
            {
                TaskItem.Log.Error("Failed to stage client upgrade files.", ex);
                ErrorMessage = $"Failed to stage client upgrade files.  {ex.Message}";
                // Failures are handled here, so the base ProcessTask catch is not reached for
                // them; its finally block still clears Temp.
                IsSuccess = AllowContinue = false;
            }
        }

        /// <summary>
        /// Downloads UpdatesFolder\SetupManagerInstaller.exe when the file is missing, or when the
        /// version changed and the hash no longer matches. Equal versions skip the hash check and
        /// keep the existing file.
        /// </summary>
        private void DownloadSetupManagerBootstrapper()
        {
            var downloadManifestUrl = SetupManagerDownloadManifest.CreateDownloadManifestUlr(ConnectManager.Server);
            _taskName = $"Downloading Setup Manager install manifest from [{downloadManifestUrl}]";
            CallOnProgressChange();
            TaskItem.Log.Info(_taskName);
            var manifest = DownloadManifest<SetupManagerDownloadManifest>(downloadManifestUrl);
            CallOnProgressChange();

            // Download bootstrap installer

            var downloadUrl = $"{ConnectManager.Server}/DalveRio/Install/Clients/{manifest.SetupManagerInstaller.FileName}";
            var bootstrapInstallerPath = Path.Combine(UpdatesFolder, "SetupManagerInstaller.exe");

            // Check if file doesn't exist
            var downloadFile = !File.Exists(bootstrapInstallerPath);
            if (downloadFile) TaskItem.Log.Info($"Setup Manager bootstrap installer file does not exist locally at [{bootstrapInstallerPath}].  Download required.");


            if (!downloadFile)
            {
                // Check for version number
                TaskItem.Log.Info($"Comparing Setup Manager bootstrapper versions server/local [{manifest.SetupManagerInstaller.Version}/{ConnectManager.SetupManagerVersion}]");
                // For example, server 2.1 against a remembered 2.0 takes the else branch; 2.1
                // against 2.1 skips the download.
                if (manifest.SetupManagerInstaller.Version == ConnectManager.SetupManagerVersion)
                {
                    // Progress jumps to the maximum here, although DownloadClientZip still runs
                    // afterwards.
                    CurrentProgressValue = MaximumProgressValue;
                    CallOnProgressChange();
                    TaskItem.Log.Info($"Setup Manager bootrapper is current with version [{manifest.SetupManagerInstaller.Version}], skipping download.");
                }
                else
                {
                    HasSetupManagerBootstrapperChanged = true;
                    // The new version is recorded before any download, so a later download failure
                    // still leaves ConnectManager holding the server version.
                    ConnectManager.SetupManagerVersion = manifest.SetupManagerInstaller.Version;
                    TaskItem.Log.Info($"Validating file hash for [{bootstrapInstallerPath}]");
                    if (!manifest.SetupManagerInstaller.DoesTargetPathHashMatch(bootstrapInstallerPath))
                    {
                        TaskItem.Log.Warn($"File hash of Setup Manager bootstrapper did not match.  Re-downloading file.");
                        downloadFile = true;
                    }

                    else TaskItem.Log.Info($"Local Setup Manager bootstrapper file hash matches.");

                }
            }

            if (downloadFile)
            {
                // Save MANIFEST
                var installerManifestFilePathManifest = SetupManagerDownloadManifest.CreateLocalManifestFilePath();

                TaskItem.Log.Info($"Saving downloaded Setup Mangager bootstrap manifest to [{installerManifestFilePathManifest}]");
                // The manifest is written before the download, so it can describe a file whose
                // download then fails the hash check.
                File.WriteAllText(installerManifestFilePathManifest, JsonConvert.SerializeObject(manifest));

                // Download bootstrapper
                CallOnProgressChange();
                _taskName = $"Downloading Setup Manager bootstrapper from [{downloadUrl}].";
                TaskItem.Log.Info(_taskName);
                CallOnProgressChange();
                // Writes straight over the installer path, not through Temp, so after a failed
                // check and the delete below no installer file remains.
                DownloadFilesWebClient.DownloadFile(downloadUrl, bootstrapInstallerPath);

                TaskItem.Log.Info($"Validating file hash for downloaded [{bootstrapInstallerPath}]");
                if (!manifest.SetupManagerInstaller.DoesTargetPathHashMatch(bootstrapInstallerPath))
                {
                    TaskItem.Log.Error($"Downloaded Setup Manager bootstrapper from [{downloadUrl}] does not match the manifest hash.  Deleting [{bootstrapInstallerPath}].");
                    File.Delete(bootstrapInstallerPath);
                    // Thrown to end the stage; ProcessInternal catches it and DownloadClientZip
                    // does not run.
                    throw new InvalidDataException($"Downloaded Setup Manager bootstrapper from [{downloadUrl}] does not match the manifest hash.");
                }
            }
                
            else TaskItem.Log.Info("Skipping download of Setup Manager bootstrapper because local content is valid.");

            // Runs whether or not a download happened, so a missing or stale D:\Image copy is
            // refreshed even when the local installer was already current.
            if (DoFileBackups)
            {
                var backupPath = Path.Combine(@"D:\Image", "SetupManagerInstaller.exe");
                if (!manifest.SetupManagerInstaller.DoesTargetPathHashMatch(backupPath))
                {
                    TaskItem.Log.Info($"Backing up [{bootstrapInstallerPath}] to [{backupPath}].");
                    try
                    {
                        File.Copy(bootstrapInstallerPath, backupPath, true);
                    }

                    catch (Exception ex)
                    {
                        TaskItem.Log.Error($"Failed to backup [{bootstrapInstallerPath}]", ex);
                        // A backup failure is logged and still allows continuing; IsSuccess is not
                        // changed.
                        AllowContinue = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the client manifest, saves it under a name built from its version, and checks
        /// that the matching zip in UpdatesFolder has the manifest hash. If the zip is missing or
        /// the hash differs, it downloads the zip from the CDN.
        /// </summary>
        private void DownloadClientZip()
        {
            var downloadManifestUrl = ClientDownloadManifest.CreateDownloadManifestUlr(ConnectManager.Server);
            _taskName = $"Downloading client install files manifest from [{downloadManifestUrl}]";
            CallOnProgressChange();
            TaskItem.Log.Info(_taskName);
            var manifest = DownloadManifest<ClientDownloadManifest>(downloadManifestUrl);
            CallOnProgressChange();
            // Save MANIFEST
            NewClientVersion = new Version(manifest.ClientDownloadZip.Version);
            var manifestFileName = ClientDownloadManifest.CreateLocalManifestFileName(NewClientVersion);
            var manifestFilePath = Path.Combine(UpdatesFolder, manifestFileName);

            TaskItem.Log.Info($"Saving downloaded client manifest to [{manifestFilePath}]");
            // The manifest is saved on every run, even when the zip turns out to be current.
            File.WriteAllText(manifestFilePath, JsonConvert.SerializeObject(manifest));


            var clientZipFileName = ClientDownloadManifest.CreateClientZipFileName(NewClientVersion);
            var clientZipFilePath = Path.Combine(UpdatesFolder, clientZipFileName);

            // Check if file exists
            var downloadFile = !File.Exists(clientZipFilePath);
            if (!downloadFile)
            {
                TaskItem.Log.Info($"Validating file hash for [{clientZipFilePath}]");
                if (!manifest.ClientDownloadZip.DoesTargetPathHashMatch(clientZipFilePath))
                {
                    TaskItem.Log.Warn("File hash did not match.  Re-downloading file.");
                    downloadFile = true;
                }
                else TaskItem.Log.Info($"Local client zip file hash matches.");
            }

            if (downloadFile)
            {
                // The bootstrapper comes from ConnectManager.Server, but the zip comes from the
                // CDN base URL.
                var url = $"{BaseCdnUrl}/{clientZipFileName}";
                _taskName = $"Downloading client install files from [{url}].";
                TaskItem.Log.Info(_taskName);
                CallOnProgressChange();
                DownloadFilesWebClient.DownloadFile(url, clientZipFilePath);

                TaskItem.Log.Info($"Validating file hash for downloaded [{clientZipFilePath}]");
                if (!manifest.ClientDownloadZip.DoesTargetPathHashMatch(clientZipFilePath))
                {
                    TaskItem.Log.Error($"Downloaded client zip from [{url}] does not match the manifest hash.  Deleting [{clientZipFilePath}].");
                    File.Delete(clientZipFilePath);
                    throw new InvalidDataException($"Downloaded client zip from [{url}] does not match the manifest hash.");
                }
            }
        }
    }
}
