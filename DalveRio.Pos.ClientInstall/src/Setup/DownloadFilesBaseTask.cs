/*
 * Shared logic for tasks that download files into the Updates folder under the registry install
 * path. The constructor fixes the Updates, CurrentVersion and Temp folders and decides once
 * whether a mirror under D:\Image is kept. ProcessTask creates the folders, calls the subclass's
 * ProcessInternal and deletes Temp afterwards. Each manifest file is compared with its local copy,
 * downloaded to Temp only when the hash differs, and moved into CurrentVersion only when its MD5
 * matches the manifest. It is also copied to the backup tree when enabled. DownloadManifest and
 * DeserializeManifest turn a manifest URL or XML text into a typed object.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Security;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public abstract class DownloadFilesBaseTask : TaskItem, IDisposable
    {
        /// <summary>
        /// Subclasses change this during processing so that TaskName shows the current step.
        /// </summary>
        protected string _taskName;
        /// <summary>
        /// Stops ProcessTask from starting again while a run is under way; cleared in its finally
        /// block.
        /// </summary>
        protected bool IsProcessing;
        protected string BaseCdnUrl;
        protected readonly string UpdatesFolder;
        protected readonly string CurrentVersionFolder;
        protected readonly string BackupUpdatesFolder;
        protected readonly string BackupCurrentVersionFolder;
        protected readonly string TempFolder;
        protected bool DoFileBackups;
        protected readonly IClientConnectManager ConnectManager;
        /// <summary>
        /// Released by Dispose; subclasses use it for direct file downloads.
        /// </summary>
        protected readonly WebClient DownloadFilesWebClient = new WebClient();

        protected DownloadFilesBaseTask(IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility)
        {
            ConnectManager = connectManager;

            BaseCdnUrl = ConnectManager.CdnUrl;
            var installationPath = operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string;
            // A missing or non-string registry value falls back to C:\DalveRio, so the task still
            // has a place to stage files.
            UpdatesFolder = Path.Combine(installationPath ?? @"C:\DalveRio", @"Updates");
            CurrentVersionFolder = System.IO.Path.Combine(UpdatesFolder, @"CurrentVersion");
            TempFolder = Path.Combine(UpdatesFolder, @"Temp");
            // Evaluated once at construction, so creating D:\Image later does not turn on backups
            // for this instance.
            DoFileBackups = Directory.Exists(@"D:\Image");
            BackupUpdatesFolder = Path.Combine(@"D:\Image", @"Updates");
            BackupCurrentVersionFolder = Path.Combine(BackupUpdatesFolder, "CurrentVersion");
        }

        public override string TaskName => _taskName;

        /// <summary>
        /// Returns the CurrentVersion path for one manifest file, downloading it first when the
        /// local hash does not match. For example, folder Path Programs and file a.dll give
        /// CurrentVersion\Programs\a.dll, staged at Temp\Programs\a.dll. The path is returned
        /// whether or not the new download passed its hash check; null means the entry was skipped.
        /// </summary>
        protected string GetFilePathIfExistsElseDownload(IgFolder folder, IgFile file)
        {
            var path = Path.Combine(CurrentVersionFolder, folder.Path, file.FileName);
            string backupPath = null;
            if (DoFileBackups)
                backupPath = Path.Combine(BackupCurrentVersionFolder, folder.Path, file.FileName);
            // An up-to-date file needs no network call, and no backup is made in this case.
            if (file.DoesTargetPathHashMatch(path))
                return path;

            var downloadUrl = AppStaticFileManifestHelper.CreateDownloadUrl(BaseCdnUrl, folder, file.FileName);
            if (TaskItem.Log.IsDebugEnabled) TaskItem.Log.Debug($"Downloading static file [{downloadUrl}]");
            var tempFilePath = Path.Combine(TempFolder, folder.Path, file.FileName);
            var filePathInfo = new FileInfo(path);
            if (string.IsNullOrEmpty(filePathInfo.DirectoryName))
            {
                TaskItem.Log.Error($"File [{file.FileName}] meta data node has cannot have an empty DirectoryName attribute.  Skipping!");
                return null;
            }

            if (!Directory.Exists(filePathInfo.DirectoryName)) Directory.CreateDirectory(filePathInfo.DirectoryName);
            filePathInfo = new FileInfo(tempFilePath);
            // Both the final and the Temp parent folders are created, so the download and the
            // later File.Move each have a folder to write into.
            if (!Directory.Exists(filePathInfo.DirectoryName)) Directory.CreateDirectory(filePathInfo.DirectoryName);

            CallOnProgressChange();
            // Content is used only if a file then exists at the temp path; otherwise nothing is
            // replaced.
            DownloadFile(downloadUrl, tempFilePath);

            try
            {
                if (File.Exists(tempFilePath))
                {
                    // The hashes are compared as exact strings, so the manifest must use the same
                    // text form that HashingUtility.GetHash returns, including letter case.
                    if (file.Hash != HashingUtility.GetHash(HashType.MD5, tempFilePath))
                    {
                        TaskItem.Log.Error(string.Format("{0} is corrupted. Keeping original client file.  Downloaded from [{1}] with expected hash [{2}]", file.FileName, downloadUrl, file.Hash));
                        File.Delete(tempFilePath);
                    }
                    else
                    {
                        // File.Move does not overwrite, so the old file is deleted first; between
                        // the two calls the target briefly does not exist.
                        if (File.Exists(path)) File.Delete(path);
                        File.Move(tempFilePath, path);
                        if (DoFileBackups) BackupFile(path, backupPath);
                    }
                }
            }
            catch (Exception ex)
            {
                // An IO error while verifying or moving is only logged, and the method still
                // returns path.
                TaskItem.Log.Warn($"Unable to verify file hash for file [{tempFilePath}] expected hash [{file.Hash}]. Error: [{ex.Message}]");
            }

            if (TaskItem.Log.IsDebugEnabled) TaskItem.Log.Debug($"Downloaded [{downloadUrl}] downloaded and saved to [{path}].");
            return path;
        }

        /// <summary>
        /// Recursively installs one manifest folder and then its child folders, depth first. It
        /// repeats the per-file steps of GetFilePathIfExistsElseDownload, but builds the URL from
        /// the folder's WebPath and skips files flagged IsDynamic. It also moves on past entries
        /// that fail instead of returning.
        /// </summary>
        protected void ProcessFolder(IgFolder folder)
        {
            if (TaskItem.Log.IsDebugEnabled) TaskItem.Log.Debug($"Processing folder [{folder.Path}]");
            CallOnProgressChange();
            // An empty Path means the folder's files go straight into CurrentVersion, so no
            // subdirectory is created.
            if (!string.IsNullOrEmpty(folder.Path))
            {
                Directory.CreateDirectory(Path.Combine(CurrentVersionFolder, folder.Path));
                if (DoFileBackups)
                    Directory.CreateDirectory(Path.Combine(BackupCurrentVersionFolder, folder.Path));
            }
            if (folder.Files.Count > 0)
            {
                foreach (var file in folder.Files)
                {
                    CallOnProgressChange();
                    // IsDynamic files are left alone here: they are not checked, downloaded or
                    // backed up.
                    if (file.IsDynamic)
                    {
                        if (TaskItem.Log.IsDebugEnabled) TaskItem.Log.Debug($"Skipping file [{file.FileName}] because it is dynamically downloaded by another process.");
                        continue;
                    }
                    var path = Path.Combine(CurrentVersionFolder, folder.Path, file.FileName);
                    string backupPath = null;
                    if (DoFileBackups)
                        backupPath = Path.Combine(BackupCurrentVersionFolder, folder.Path, file.FileName);
                    if (file.DoesTargetPathHashMatch(path))
                    {
                        continue;
                    }

                    // For WebPath Programs and file a.dll this gives {BaseCdnUrl}/Programs/a.dll.
                    var downloadUrl = $"{BaseCdnUrl}/{folder.WebPath}/{file.FileName}";
                    if (TaskItem.Log.IsDebugEnabled) TaskItem.Log.Debug($"Downloading static file [{downloadUrl}]");
                    var tempFilePath = Path.Combine(TempFolder, folder.Path, file.FileName);
                    var filePathInfo = new FileInfo(path);
                    if (string.IsNullOrEmpty(filePathInfo.DirectoryName))
                    {
                        TaskItem.Log.Error($"File [{file.FileName}] meta data node has cannot have an empty DirectoryName attribute.  Skipping!");
                        continue;
                    }

                    if (!Directory.Exists(filePathInfo.DirectoryName)) Directory.CreateDirectory(filePathInfo.DirectoryName);
                    filePathInfo = new FileInfo(tempFilePath);
                    if (!Directory.Exists(filePathInfo.DirectoryName)) Directory.CreateDirectory(filePathInfo.DirectoryName);

                    CallOnProgressChange();
                    DownloadFile(downloadUrl, tempFilePath);

                    try
                    {
                        if (File.Exists(tempFilePath))
                        {
                            if (file.Hash != HashingUtility.GetHash(HashType.MD5, tempFilePath))
                            {
                                TaskItem.Log.Error(string.Format("{0} is corrupted. Keeping original client file.  Downloaded from [{1}] with expected hash [{2}]", file.FileName, downloadUrl, file.Hash));
                                File.Delete(tempFilePath);
                            }
                            else
                            {
                                if (File.Exists(path)) File.Delete(path);
                                File.Move(tempFilePath, path);
                                if (DoFileBackups) BackupFile(path, backupPath);
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        TaskItem.Log.Warn($"Unable to verify file hash for file [{tempFilePath}] expected hash [{file.Hash}]. Error: [{ex.Message}]");
                    }

                    if (TaskItem.Log.IsDebugEnabled) TaskItem.Log.Debug($"Downloaded [{downloadUrl}] downloaded and saved to [{path}].");
                }
            }

            // Child folders are handled only after all of this folder's files are processed.
            foreach (var childFolder in folder.Folders)
                ProcessFolder(childFolder);
        }

        /// <summary>
        /// Copies a freshly installed file into the backup tree, creating its folder and
        /// overwriting any older copy.
        /// </summary>
        protected void BackupFile(string source, string destination)
        {
            var fileInfo = new FileInfo(destination);
            if (!Directory.Exists(fileInfo.DirectoryName)) Directory.CreateDirectory(fileInfo.DirectoryName);
            File.Copy(source, destination, true);
        }

        /// <summary>
        /// XmlSerializer throws InvalidOperationException when the text does not fit type T.
        /// </summary>
        public static T DeserializeManifest<T>(string manifest)
        {
            var serializer = new XmlSerializer(typeof(T));
            TaskItem.Log.Info("Deserializing manifest for processing.");
            using (var reader = new StringReader(manifest))
                return (T)serializer.Deserialize(reader);
        }

        /// <summary>
        /// Each request gets a ?t= query with the current tick count plus a no-store header, so
        /// caches cannot serve an older manifest; url must therefore carry no query string of its
        /// own. It uses its own short-lived WebClient, not DownloadFilesWebClient.
        /// </summary>
        public static T DownloadManifest<T>(string url)
        {
            using (var wc = new WebClient())
            {
                wc.Headers.Add("Cache-Control", "no-store");
                var appStaticFilesManifest = wc.DownloadString($"{url}{$"?t={DateTime.Now.Ticks}"}");
                return DeserializeManifest<T>(appStaticFilesManifest);
            }
        }

        public void Dispose()
        {
            DownloadFilesWebClient.Dispose();
        }

        public override void ProcessTask()
        {
            // A second call during a run returns at once without touching progress or flags.
            if (IsProcessing) return;
            CurrentProgressValue = 0;
            IsProcessing = true;

            try
            {
                // CreateDirectory also creates the Updates parent and does nothing if the folder
                // already exists.
                Directory.CreateDirectory(CurrentVersionFolder);

                if (DoFileBackups)
                {
                    TaskItem.Log.Info("Setting up InfoReimage backup files folder.");
                    Directory.CreateDirectory(BackupUpdatesFolder);
                    Directory.CreateDirectory(BackupCurrentVersionFolder);
                }

                if (!Directory.Exists(TempFolder)) Directory.CreateDirectory(TempFolder);
                // Subclass exceptions not handled inside ProcessInternal reach the catch below and
                // fail the task.
                ProcessInternal();
            }

            catch (Exception ex)
            {
                IsSuccess = AllowContinue = false;
                ErrorMessage = ex.Message;
                TaskItem.Log.Info(ex.ToString());
            }

            finally
            {
                IsProcessing = false;
                try
                {
                    // Temp is deleted on every exit path, so rejected or partial downloads do not
                    // outlast a run; a failure to delete is only logged.
                    if (Directory.Exists(TempFolder))
                        Directory.Delete(TempFolder, true);
                }

                catch (Exception ex)
                {
                    TaskItem.Log.Error(ex.Message);
                }
            }
        }

        protected abstract void ProcessInternal();
    }
}
