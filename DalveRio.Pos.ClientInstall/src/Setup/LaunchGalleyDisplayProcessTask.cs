namespace DalveRio.Pos.ClientInstall.Setup
{
    using System.Diagnostics;
    using System.IO;

    using DalveRio.Pos.Utilities;

    /// <summary>
    /// Launches the Galley Display executable from the Programs folder.
    /// </summary>
    public class LaunchGalleyDisplayProcessTask : TaskItem
    {
        /// <summary>
        /// Represents the operating system utilities.
        /// </summary>
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="LaunchGalleyDisplayProcessTask"/> class.
        /// </summary>
        /// <param name="operatingSystemUtility">
        /// The operating system utility.
        /// </param>
        public LaunchGalleyDisplayProcessTask(IOperatingSystemUtility operatingSystemUtility)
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
                return "Launching Galley Display application";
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
            // This reads the DalveRioPath property, unlike the terminal task, which reads the
            // registry value directly.
            string mainDir = this._operatingSystemUtility.DalveRioPath;
            string exeWindow = Path.Combine(mainDir, @"Programs\GalleyDisplay.exe");
            Log.Info(string.Format("Launching Galley Display from [{0}].", exeWindow));
            ProcessStartInfo startInfo = new ProcessStartInfo
                                {
                                    FileName = exeWindow,
                                    UseShellExecute = false,
                                    WorkingDirectory = Path.Combine(mainDir, "Programs")
                                };
            // Process.Start can return null, for example when no new process is started.
            Process p = Process.Start(startInfo);
            this.CallOnProgressChange();
            // A failed launch is only logged. The task does not report it through IsSuccess.
            if (p == null)
            {
                Log.Error("Failed to launch Galley Display application.  Process start returned null.");
                return;
            }

            Log.Info("Galley Display application launched.");
        }
        #endregion

    }
}
