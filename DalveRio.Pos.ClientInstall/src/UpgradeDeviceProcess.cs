/*
 * Runs a device upgrade. It clears earlier tasks, kills conflicting client apps in quiet mode,
 * marks the profile as allowing upgrade, and queues the file download plus, when a pay agent type
 * is configured, the pay agent download. Queued tasks run in order through RunTask, and the run
 * stops at the first failure. After that the new client version is stored, the client zip is
 * unpacked, and Setup Manager is installed with flags drawn from quiet mode and whether the
 * session is interactive. An interactive run then exits the process.
 */
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using System;
using System.Collections.Generic;

namespace DalveRio.Pos.ClientInstall
{
    public class UpgradeDeviceProcess : SetupManagerBaseProcess
    {
        private readonly DeviceSetupState _setupState;
        private readonly IProfileIniFileParser _profileParser;

        public UpgradeDeviceProcess(DeviceSetupState setupState, IProfileIniFileParser profileParser, IProfileConfigurationClient profileConfigurationClient, IClientConnectManager connectManager, Pos.Utilities.IOperatingSystemUtility operatingSystemUtility) :
            base(profileConfigurationClient, connectManager, operatingSystemUtility)
        {
            _setupState = setupState;
            SetupState = setupState;
            _profileParser = profileParser;
        }

        public override void Run()
        {
            _tasks.Clear();
            if (_setupState.IsQuietMode)
            {
                var apps = UpgradeHelpers.GetRunningClientApps();
                if (apps.Count > 0)
                {
                    Log.Info($"Client applications [{string.Join(", ", apps)}] are causing conflicts and will be killed to proceed with the upgrade.");
                    UpgradeHelpers.KillApps(apps);
                }
            }

            // Download all installer files from update server
            var downloadFilesTask = new DownloadUpgradeFilesTask(_connectManager, _operatingSystemUtility);
            _tasks.Add(downloadFilesTask);

            Log.Info("Setting profile.ini Allow_Upgrade to TRUE to allow pelreTo Pay Setup to configure pay agent.");
            // Written and saved before any task runs, so it stays True even if a later step fails.
            _profileParser.WriteValue("OPTIONS", "Allow_Upgrade", "True");
            _profileParser.SaveToWindowsDirectory();

            var configParser = new PelreToPayConfigIniFileParser();
            var payAgentType = configParser.PayAgentType;
            if (payAgentType == PayAgentType.undefined)
            {
                Log.Warn($"pelreTo Pay configuragion does not exist or agent type is invalid.  Skipping pelreTo Pay download task.");
            }
            else
            {
                var payAgentsDownloadTask = new DownloadPelreToPayAgentTask(_connectManager, _operatingSystemUtility, new List<PayAgentType> { payAgentType }, "latest");
                _tasks.Add(payAgentsDownloadTask);
            }

            Log.Info("Running the following client upgrade tasks:");
            foreach (var task in _tasks)
            {
                Log.Info($"\t - {task.TaskName}");
                PrepareTaskForUIDisplay(task);
            }

            var processStartTime = DateTime.Now;

            IsSucces = true;
            foreach (var task in _tasks)
            {
                // A failed task leaves Run at once, with no version update, unpack or Setup
                // Manager install.
                if (!RunTask(task))
                    return;
            }

            // The tick difference as a TimeSpan, printed in g format: a start at 10:00:00 and an
            // end at 10:03:30 logs 0:03:30.
            var processTime = new TimeSpan(DateTime.Now.Ticks - processStartTime.Ticks);
            Log.Info($">>> Device upgrade dowload setup total time: {processTime:g}");

            // Stored before unpacking, so the new version is already recorded if the unpack below
            // fails.
            _connectManager.SetCurrentVersion(downloadFilesTask.NewClientVersion.ToString());

            var unpackClientZip = new UnpackClientZipTask(downloadFilesTask.NewClientVersion);
            PrepareTaskForUIDisplay(unpackClientZip);
            unpackClientZip.ProcessTask();
            // A failed unpack leaves the installer nothing to install.
            if (!unpackClientZip.IsSuccess)
            {
                NumberOfErrors++;
                IsSucces = false;
                return;
            }

            // Restart is always suppressed, and the task waits for the installer only when not
            // interactive, since an interactive run exits right after launching it.
            var setupManagerTask = new InstallSetupManagerTask(downloadFilesTask.HasSetupManagerBootstrapperChanged, _setupState.IsQuietMode, true, !Environment.UserInteractive);
            PrepareTaskForUIDisplay(setupManagerTask);
            setupManagerTask.ProcessTask();

            if (Environment.UserInteractive)
            {
                Log.Info("Exiting Setup Mananger UI.");
                // Ends the whole process with exit code 0, so nothing after Run executes in this
                // process.
                Environment.Exit(0);
            }
        }
    }
}
