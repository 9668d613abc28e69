/*
 * Obtains the app static files manifest, preferring a local copy and otherwise downloading it from
 * the server. It locates the pay-agent folder in the manifest and, for each requested agent type,
 * places that agent's executable under the install path. For "latest", files are checked against
 * the manifest's MD5 hash. Afterwards, files in the agent folder (and in the backup mirror, when
 * present) that are not in the kept-name list are deleted, and the kept agents are copied to the
 * backup. IsSuccess and AllowContinue are overwritten for each agent and then combined with AND.
 * The _taskName field changes to show the current stage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.Utilities.Security;
using DalveRio.TWS.ConnectManagement;
using log4net;
using Microsoft.Win32;


namespace DalveRio.Pos.ClientInstall.Setup
{
    /// <summary>
    /// Provides downloading of the pelreTo Pay agent.
    /// </summary>
    public class DownloadPelreToPayAgentTask : DownloadFilesBaseTask
    {
        /// <summary>
        /// This one relative path is joined both to the install folder and to the backup root, so
        /// the backup mirrors the install layout.
        /// </summary>
        private const string pelreToPayRelativeFolderPath = "Updates\\CurrentVersion\\DalveRio\\POS_LOAD\\pelreToPay";
        private const string BackupFolderPath = @"D:\Image";

        private readonly bool _doBackups;
        private readonly List<PayAgentType> _types;
        private readonly string _version;
        private readonly IClientConnectManager _connectManager;
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        public override string TaskName => this._taskName;

        public override int MaximumProgressValue => 10;

        public DownloadPelreToPayAgentTask(IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility, List<PayAgentType> types, string version = "latest")
            : base(connectManager, operatingSystemUtility)
        {
            _taskName = "Download pelreTo Pay Agent";
            _connectManager = connectManager;
            _operatingSystemUtility = operatingSystemUtility;
            _types = types;
            _version = version;

            // The backup root is checked once, at construction. A backup folder created later is
            // not noticed by this instance.
            _doBackups = System.IO.Directory.Exists(BackupFolderPath);
        }

        protected override void ProcessInternal()
        {
            // Resetting AllowContinue first stops an earlier false value from carrying into this
            // run.
            AllowContinue = true;

            _taskName = "Downloading application static files manifest...";
            CallOnProgressChange();

            AppStaticFileManifestHelper appStaticFileManifest;
            // A local manifest in the Programs folder of CurrentVersionFolder takes priority over
            // the server copy.
            var manifestFileLocation = Path.Combine(CurrentVersionFolder, string.Format("DalveRio\\Programs\\{0}", "AppStaticFilesManifest.xml"));
            if (File.Exists(manifestFileLocation))
            {
                Log.Info(string.Format("Found local app static manifest [{0}].  Reading content.", manifestFileLocation));
                try
                {
                    var xml = File.ReadAllText(manifestFileLocation);
                    var manifest = DeserializeManifest<IgFolder>(xml);
                    appStaticFileManifest = new AppStaticFileManifestHelper(manifest);
                }
                catch (Exception ex)
                {
                    // If reading or deserializing the local file fails, the task stops. It does
                    // not fall back to downloading the manifest.
                    Log.Error(string.Format("Failed to read local file [{0}].  Unable to continue.", manifestFileLocation), ex);
                    AllowContinue = IsSuccess = false;

                    CurrentProgressValue = this.MaximumProgressValue;
                    CallOnProgressChange();
                    return;
                }
            }
            else
            {
                var manifestUrl = string.Format("{0}/DalveRio/Install/Clients/AppStaticFilesManifest.xml", _connectManager.Server);
                Log.Info(string.Format("Downloading application static files manifest from [{0}]", manifestUrl));
                try
                {
                    var manifest = DownloadManifest<IgFolder>(manifestUrl);
                    appStaticFileManifest = new AppStaticFileManifestHelper(manifest);
                }
                catch (Exception ex)
                {
                    Log.Error(string.Format("Failed to download [{0}].  Unable to continue.", manifestUrl), ex);
                    AllowContinue = IsSuccess = false;

                    CurrentProgressValue = this.MaximumProgressValue;
                    CallOnProgressChange();
                    return;
                }
            }

            var pelreToPayFolder = appStaticFileManifest.GetPelreToPayFolder();
            Log.Info(string.Format("pelreTo Pay folder [{0}]", pelreToPayFolder));

            var destinationFolderPath = _operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string;
            Log.Info(string.Format("destinationFolderPath - {0} / {1}", destinationFolderPath, pelreToPayRelativeFolderPath));
            var destinationPelreToPayFolder = Path.Combine(destinationFolderPath, pelreToPayRelativeFolderPath);
            // This variable is shared across loop iterations and reassigned for each agent type.
            var destinationFilePath = string.Empty;
            // Names are added before the download result is known. A failed agent's name is
            // therefore still spared by cleanup, and its backup copy is still attempted.
            var payAgentFileNames = new List<string>();
            // allSucceeded and allAllowed preserve an earlier agent's failure, because IsSuccess
            // and AllowContinue are overwritten by each later agent.
            var allSucceeded = true;
            var allAllowed = true;
            foreach (var type in _types)
            {
                var agentName = PelreToPayConfigIniFileParser.GetAgentName(type);
                Log.Info(string.Format("agentName - {0}", agentName));
                string payAgentFileName;
                // The comparison ignores case, so "Latest" also selects the manifest-driven path.
                if (string.Compare(this._version, "latest", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // This takes the first manifest file, in manifest order, whose name contains
                    // the agent name. When nothing matches, the type is skipped and does not
                    // affect allSucceeded.
                    var payAgent = pelreToPayFolder.Files.FirstOrDefault(a => a.FileName.Contains(agentName));
                    if (payAgent == null)
                    {
                        Log.Warn(string.Format("No pelreTo Pay agent folder in manifest for type [{0}].  Skipping.", type));
                        continue;
                    }
                    destinationFilePath = Path.Combine(destinationPelreToPayFolder, payAgent.FileName);
                    Log.Info(string.Format("destinationFilePath - {0}", destinationFilePath));
                    Log.Info(string.Format("payAgent.FileName - {0}", payAgent.FileName));
                    payAgentFileName = payAgent.FileName;
                    payAgentFileNames.Add(payAgentFileName);
                    Log.Info(string.Format("payAgentFileName - {0}", payAgentFileName));
                    // The URL has the form {CdnUrl}/{WebPath}/{file name}, with a single slash
                    // between each part.
                    var downloadUrl = string.Format("{0}/{1}/{2}", this._connectManager.CdnUrl, pelreToPayFolder.WebPath, payAgentFileName);
                    Log.Info(string.Format("destinationFilePath - {0}", destinationFilePath));
                    Log.Info(string.Format("downloadUrl - {0}", downloadUrl));

                    Log.Info(string.Format("File [{0}] exists {1}", destinationFilePath, File.Exists(destinationFilePath)));

                    if (File.Exists(destinationFilePath))
                    {
                        Log.Info(string.Format("[{0}] already exists.", destinationFilePath));
                        try
                        {
                            // The manifest hash and the computed MD5 are compared as exact,
                            // case-sensitive strings. A mismatch deletes the file and downloads it
                            // again.
                            if (payAgent.Hash != HashingUtility.GetHash(HashType.MD5, destinationFilePath))
                            {
                                Log.Info(string.Format("[{0}] is corrupted. Downloading from [{1}] with expected hash [{2}].", payAgent.FileName, downloadUrl, payAgent.Hash));
                                File.Delete(destinationFilePath);
                                IsSuccess = AllowContinue = TryDownloadFile(downloadUrl, destinationFilePath);
                            }
                            else
                                IsSuccess = true;
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(string.Format("Unable to verify file hash for file [{0}] expected hash [{1}]. Error: [{2}]", destinationFilePath, payAgent.Hash, ex.Message));
                            // A hashing failure clears only IsSuccess. AllowContinue keeps
                            // whatever value it already had.
                            IsSuccess = false;
                        }
                    }
                    else
                    {
                        IsSuccess = AllowContinue = TryDownloadFile(downloadUrl, destinationFilePath);
                    }

                    // This re-check runs after every branch, including the one where the file
                    // already matched. A mismatching file is deleted so it is never used.
                    if (File.Exists(destinationFilePath) && payAgent.Hash != HashingUtility.GetHash(HashType.MD5, destinationFilePath))
                    {
                        Log.Error(string.Format("[{0}] is corrupted. Hash does not match expected, removing file to avoid using invalid file.", payAgent.FileName));
                        File.Delete(destinationFilePath);
                        IsSuccess = false;
                    }
                }
                else // Fallback to a version input scenario
                {
                    Version parsedVersion;
                    // An unparsable version returns at once. Cleanup, backup and the final
                    // progress update are all skipped, and the accumulated results are ignored.
                    if (!Version.TryParse(_version, out parsedVersion))
                    {
                        Log.Error(string.Format("Pay agent version [{0}] is invalid.", _version));
                        IsSuccess = AllowContinue = false;
                        return;
                    }

                    Log.Info(string.Format(" else payAgentFileName - pelreToPay-/{0}-{1}.exe", agentName, _version));
                    // For agent "X" and version "1.2.3", this builds "pelreToPay-X-1.2.3.exe". An
                    // existing file with that name is accepted without any hash check.
                    payAgentFileName = string.Format("pelreToPay-{0}-{1}.exe", agentName, _version);
                    payAgentFileNames.Add(payAgentFileName);

                    destinationFilePath = Path.Combine(destinationPelreToPayFolder, payAgentFileName);
                    Log.Info(string.Format(" else destinationFilePath - {0}", destinationFilePath));
                    Log.Info(string.Format("IsSuccess = AllowContinue - {0}/{1}/{2}", this._connectManager.CdnUrl, pelreToPayFolder.WebPath, payAgentFileName));
                    if (File.Exists(destinationFilePath))
                    {
                        Log.Info(string.Format("[{0}] already exists.", destinationFilePath));
                        IsSuccess = true;
                    }
                    else
                    {
                        IsSuccess = AllowContinue = TryDownloadFile(string.Format("{0}/{1}/{2}", this._connectManager.CdnUrl, pelreToPayFolder.WebPath, payAgentFileName), destinationFilePath);
                    }
                }

                // For example, if agent A fails and agent B then succeeds, IsSuccess ends as true
                // after B, but allSucceeded stays false.
                allSucceeded &= IsSuccess;
                allAllowed &= AllowContinue;
            }

            // These checks can only lower the flags. If every type was skipped, IsSuccess is not
            // assigned anywhere in this method.
            if (!allSucceeded)
                IsSuccess = false;
            if (!allAllowed)
                AllowContinue = false;

            // Always cleanup previous pelreTo Pay folder
            try
            {
                _taskName = "Cleaning up pelreToPay folder...";
                CallOnProgressChange();
                // If the agent folder does not exist, GetFiles throws. The outer catch then logs a
                // warning, and the backup cleanup nested inside is skipped as well.
                var fileList = Directory.GetFiles(destinationPelreToPayFolder);
                if (fileList.Length > 0)
                {
                    foreach (var file in fileList)
                    {
                        var fileObj = new FileInfo(file);
                        // Names are matched without regard to case, so a kept agent survives even
                        // if its on-disk name differs only in case.
                        if (payAgentFileNames.Any(s => s.Equals(fileObj.Name, StringComparison.OrdinalIgnoreCase)))
                            continue;

                        Log.Info(string.Format("Cleaning up file {0}.", file));
                        _taskName = string.Format("Cleaning up file {0}.", file);
                        CallOnProgressChange();
                        File.Delete(file);
                    }
                }

                if (_doBackups)
                {
                    try
                    {
                        // The inner try lets a failure in backup cleanup log its own warning
                        // without masking the main folder's cleanup.
                        var backupFileList = Directory.GetFiles(Path.Combine(BackupFolderPath, pelreToPayRelativeFolderPath));
                        if (backupFileList.Length > 0)
                        {
                            foreach (var file in backupFileList)
                            {
                                var fileObj = new FileInfo(file);
                                if (payAgentFileNames.Any(s => s.Equals(fileObj.Name, StringComparison.OrdinalIgnoreCase)))
                                    continue;

                                Log.Info(string.Format("Cleaning up file {0}.", file));
                                _taskName = string.Format("Cleaning up file {0}.", file);
                                CallOnProgressChange();
                                File.Delete(file);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Warn(string.Format("Unable to clean up old pelreto pay backup file. Error: {0}", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn(string.Format("Unable to clean up contents in directory [{0}].  Error: {1}", destinationPelreToPayFolder, ex.Message) + ex.Message);
            }

            if (_doBackups)
            {
                _taskName = "Backing up pelreToPay agent...";
                CallOnProgressChange();
                try
                {
                    foreach (var agent in payAgentFileNames)
                    {
                        // Existing backups are overwritten. The copies share a single try block,
                        // so the first failure, such as a missing source or target folder, stops
                        // the remaining copies.
                        File.Copy(Path.Combine(destinationPelreToPayFolder, agent), Path.Combine(BackupFolderPath, pelreToPayRelativeFolderPath, agent), true);
                    }
                }
                catch (Exception ex)
                {
                    Log.Warn(string.Format("Unable backup pelreto pay file. Error: {0}", ex.Message));
                }
            }

            // On the normal path, progress always finishes at the maximum, whatever the download
            // results were.
            CurrentProgressValue = MaximumProgressValue;
            CallOnProgressChange();
        }

        /// <summary>
        /// Creates the destination folder when it is missing. The result is whatever the base class
        /// DownloadFile returns.
        /// </summary>
        private bool TryDownloadFile(string downloadUrl, string destinationFilePath)
        {
            var destinationFile = new FileInfo(destinationFilePath);
            if (!Directory.Exists(destinationFile.DirectoryName))
                Directory.CreateDirectory(destinationFile.DirectoryName);
            return DownloadFile(downloadUrl, destinationFilePath);
        }
    }
}
