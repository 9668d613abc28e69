/*
 * Base for tasks that run the Setup Manager installer. It holds the quiet-mode, restart and wait
 * flags fixed at construction and a task name that the subclass sets.
 */
using DalveRio.Pos.Utilities;
using System;
using System.ServiceProcess;

namespace DalveRio.Pos.ClientInstall
{
    public abstract class SetupManagerMsiInstallerBase : TaskItem
    {
        /// <summary>
        /// Not readonly; a subclass fills it in its constructor, and TaskName returns it.
        /// </summary>
        protected string _taskName;
        protected readonly bool _doQuietMode;
        protected readonly bool _suppressRestart;
        protected readonly bool _waitForExit;

        public override string TaskName => _taskName;

        public override int MaximumProgressValue => 3;

        public bool UpgradeLaunched { get; protected set; }

        protected SetupManagerMsiInstallerBase(bool doQuietMode, bool suppressRestart, bool waitForExit)
        {
            _doQuietMode = doQuietMode;
            _suppressRestart = suppressRestart;
            _waitForExit = waitForExit;
        }

        /// <summary>
        /// Sends two progress notifications around the launch and maps quiet mode to the Quiet
        /// install mode, otherwise Active. The RUNSMANAGER=AUTO argument is added only in an
        /// interactive session.
        /// </summary>
        protected void LaunchSetupManager(string installerPath, bool doUninstall = false)
        {
            Log.Info("Launching Setup Manager installer MSI.");
            CallOnProgressChange();
            // Set before ExecuteMsi, so it stays true even if the launch throws.
            UpgradeLaunched = true;
            OperatingSystemUtility.Instance.ExecuteMsi(new MsiInstallerInfo
            {
                DoUninstall = doUninstall,
                Mode = _doQuietMode ? MsiInstallMode.Quiet : MsiInstallMode.Active,
                MsiPath = installerPath,
                SuppressRestart = _suppressRestart,
                WaitForExit = _waitForExit,
                AdditionalArguments = Environment.UserInteractive ? "RUNSMANAGER=AUTO" : null
            });
            CallOnProgressChange();
        }
    }
}
