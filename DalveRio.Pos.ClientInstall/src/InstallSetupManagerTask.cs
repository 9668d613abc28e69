/*
 * Upgrades Setup Manager as one step of a client upgrade, by one of two routes chosen when the
 * task is built: running the downloaded bootstrapper executable, or running the MSI from the
 * install folder through the base class's LaunchSetupManager. Both routes pass the same
 * quiet-mode, restart and wait flags from the base-class fields. Any exception from either route
 * is caught and logged with the running assembly's file version. The task is then recorded as
 * failed but still flagged to allow continuing.
 */
#region Usings

using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;

#endregion Usings

namespace DalveRio.Pos.ClientInstall
{
    public class InstallSetupManagerTask : SetupManagerMsiInstallerBase
    {
        /// <summary>
        /// Set once in the constructor; true picks the bootstrapper executable route, false the MSI
        /// route.
        /// </summary>
        private readonly bool _installBootstrapper;

        public InstallSetupManagerTask(bool installBootstrapper, bool doQuietMode, bool suppressRestart, bool waitForExit) : 
            base(doQuietMode, suppressRestart, waitForExit)
        {
            _taskName = "Upgrading Setup Manager";
            _installBootstrapper = installBootstrapper;
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            try
            {
                // Update the last upgraded time
                var connectManager = new ConnectManager { LastUpgradeUtcDateTime = DateTime.UtcNow };

                string installerPath;
                if (_installBootstrapper)
                {
                    Log.Info("Setup Manager bootstrapper upgrade required.");
                    installerPath = SetupManagerDownloadManifest.CreateUpdatesFolderInstallerPath();

                    Log.Info("Launching Setup Manager bootstrapper installer.");
                    // This call, the starting one and the one after launch give this route three
                    // progress notifications. That matches the base class's MaximumProgressValue
                    // of 3 and the count LaunchSetupManager gives the MSI route.
                    CallOnProgressChange();
                    // Set before the launch, so it reads true even if ExecuteInstallerExe throws.
                    UpgradeLaunched = true;

                    OperatingSystemUtility.Instance.ExecuteInstallerExe(new ExeInstallerInfo
                    {
                        DoUninstall = false,
                        Mode = _doQuietMode ? MsiInstallMode.Quiet : MsiInstallMode.Active,
                        ExePath = installerPath,
                        SuppressRestart = _suppressRestart,
                        WaitForExit = _waitForExit,
                       AdditionalArguments= Environment.UserInteractive ? "RUNSMANAGER=AUTO" : null
                    });
                    CallOnProgressChange();
                }
                else
                {
                    Log.Info("Setup Manager program upgrade required.");
                    // The registry value is cast with as, so a missing or non-string value gives
                    // null; Path.Combine then throws, and the catch below handles it.
                    var installPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
                    installerPath = Path.Combine(installPath, "Updates\\CurrentVersion\\DalveRio\\SetupManagerInstaller.msi");
                    LaunchSetupManager(installerPath, false);
                }
            }
            catch (Exception e)
            {
                var assembly = Assembly.GetExecutingAssembly();
                var fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
                var upgradeVersion = new Version(fvi.FileVersion);

                Log.Error(
                    $"Unable to download Setup Manager manifest from and process it to update Setup Manager.", e);
                Log.Info($"Attempting to upgrade Setup Manager version with current Setup Manager version [{upgradeVersion}].");

                IsSuccess = false;
                AllowContinue = true;
            }
        }
    }
}
