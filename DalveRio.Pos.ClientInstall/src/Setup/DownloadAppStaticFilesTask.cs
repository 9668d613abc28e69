/*
 * Fetches the application static files listed in an IgFolder manifest into the
 * Updates\CurrentVersion tree, using the inherited download and hash-check logic. The manifest
 * comes from a copy already staged under CurrentVersion\DalveRio\Programs if one exists; otherwise
 * it is downloaded from the connect server. ProcessFolder then walks the manifest tree. The base
 * ProcessTask has to be the entry point, because it creates the folders and clears Temp.
 */
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;
using System;
using System.IO;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class DownloadAppStaticFilesTask : DownloadFilesBaseTask
    {
        public override int MaximumProgressValue => 3000;

        private IgFolder _staticFilesManifest;

        public DownloadAppStaticFilesTask(IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility)
            : base(connectManager, operatingSystemUtility)
        {
            _taskName = "Download application static files";
        }

        protected override void ProcessInternal()
        {
            _taskName = "Downloading AppStaticFilesManifest.xml.";
            CallOnProgressChange();

            // When this local manifest is present it is used, and the server is not contacted for
            // the manifest.
            var manifestPath = Path.Combine(CurrentVersionFolder, $@"DalveRio\Programs\{AppStaticFileManifestHelper.ManifestFileName}");
            if (File.Exists(manifestPath))
            {
                TaskItem.Log.Info($"Found local app static manifest [{manifestPath}].  Reading content.");
                try
                {
                    var manifestContent = File.ReadAllText(manifestPath);
                    _staticFilesManifest = DeserializeManifest<IgFolder>(manifestContent);
                }

                catch (Exception ex)
                {
                    TaskItem.Log.Error($"Failed to read local file [{manifestPath}].  Unable to continue.", ex);
                    // An unreadable local manifest ends the task with no fallback to the server;
                    // progress jumps to the maximum so the bar completes.
                    IsSuccess = AllowContinue = false;
                    CurrentProgressValue = MaximumProgressValue;
                    CallOnProgressChange();
                    return;
                }
            }

            else
            {
                var url = $"{ConnectManager.Server}/DalveRio/Install/Clients/AppStaticFilesManifest.xml";
                TaskItem.Log.Info($"Downloading application static files manifest from [{url}]");
                // Download or parse errors here are not caught locally; they reach the base
                // ProcessTask, which marks the task failed.
                _staticFilesManifest = DownloadManifest<IgFolder>(url);
            }

            CallOnProgressChange();
            _taskName = "Downloading app static files...";
            CallOnProgressChange();

            TaskItem.Log.Info($"Downloading application static files content.");
            ProcessFolder(_staticFilesManifest);

            CallOnProgressChange();
        }
    }
}
