namespace DalveRio.Pos.ClientInstall.Setup
{
    using System.Diagnostics;
    using System.IO;

    using DalveRio.Pos.Utilities;

    /// <summary>
    /// Launches the PTA executable from the POS_EXE folder.
    /// </summary>
    public class LaunchTerminalProcessTask : TaskItem
    {
        /// <summary>
        /// Represents the operating system utilities.
        /// </summary>
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="LaunchTerminalProcessTask"/> class.
        /// </summary>
        /// <param name="operatingSystemUtility">
        /// The operating system utility.
        /// </param>
        public LaunchTerminalProcessTask(IOperatingSystemUtility operatingSystemUtility)
        {
            this._operatingSystemUtility = operatingSystemUtility;
        }

        #region Public Properties
        /// <summary>
        /// Gets the name of the current task.
        /// </summary>
        public override string TaskName
        {
            get
            {
                return "Launching terminal application";
            }
        }

        /// <summary>
        /// Gets  the maximum progress value.
        /// </summary>
        public override int MaximumProgressValue
        {
            get
            {
                return 2;
            }
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Executes the task's primary logic.
        /// </summary>
        public override void ProcessTask()
        {
            this.CurrentProgressValue = 0;
            this.CallOnProgressChange();
            // No fallback is applied here; a missing DalveRioPath value gives a null path and
            // Path.Combine throws.
            string mainDir = this._operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string;
            string exeWindow = Path.Combine(mainDir, @"POS_EXE\PosWin32.exe");
            Log.Info(string.Format("Launching PTA from [{0}].", exeWindow));
            var startInfo = new ProcessStartInfo
                                {
                                    FileName = exeWindow,
                                    UseShellExecute = false,
                                    WorkingDirectory = Path.Combine(mainDir, "POS_EXE")
                                };
            // Process.Start can return null without throwing, and the case below handles that.
            Process p = Process.Start(startInfo);
            this.CallOnProgressChange();
            // A null process is only logged. IsSuccess is not set and no exception is raised, so
            // later tasks still run.
            if (p == null)
            {
                Log.Error("Failed to launch POS Terminal application.  Process start returned null.");
                return;
            }

            Log.Info("PTA application launched.");
        }
        #endregion
    }
}
