/*
 * Launches the Setup Manager MSI found under Updates\CurrentVersion in the install path, which is
 * read from the registry, and hands it to the base class's launcher. A missing MSI is only logged
 * as a warning. Any exception marks the task failed, but later tasks still run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.ClientInstall
{
    public class UnInstallSetupManagerTask : SetupManagerMsiInstallerBase
    {
        /// <summary>
        /// Quiet mode and wait-for-exit come from the caller, while the base constructor's middle
        /// argument is always true for this task.
        /// </summary>
        public UnInstallSetupManagerTask(bool doQuietMode, bool waitForExit) : base(doQuietMode, true, waitForExit)
        {          
            _taskName =  "Upgrading Setup Manager";
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            try
            {             
                // The DalveRioPath registry value is cast with "as", so a missing or non-string
                // value gives null and Path.Combine throws, which lands in the catch below.
                var pathToSetupManagerInstaller = Path.Combine(OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string, @"Updates\CurrentVersion\DalveRio\SetupManagerInstaller.msi");
                if (File.Exists(pathToSetupManagerInstaller))
                {
                    // Only runs when the MSI file exists at the computed path.
                    LaunchSetupManager(pathToSetupManagerInstaller, true);
                }
                else
                {
                    TaskItem.Log.Warn($"Setup Manager program installer does not exist at [{pathToSetupManagerInstaller}].  Skipping uninstall task.");
                }
            }
            catch (Exception ex)
            {              
                var entryAssembly = Assembly.GetExecutingAssembly();
                var buildInfo = FileVersionInfo.GetVersionInfo(entryAssembly.Location);
                var version = new Version(buildInfo.FileVersion);

                TaskItem.Log.Error("Unable to download Setup Manager manifest from and process it to update Setup Manager.", ex);               
                TaskItem.Log.Info($"Attempting to uninstall Setup Manager version with current Setup Manager version [{version}].");

                // AllowContinue is set to true explicitly, so a failure here never halts the
                // remaining tasks.
                IsSuccess = false;
                AllowContinue = true;
            }
        }
    }
}
