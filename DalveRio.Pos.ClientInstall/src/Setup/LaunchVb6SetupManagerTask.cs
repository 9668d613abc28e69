namespace DalveRio.Pos.ClientInstall.Setup
{
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    using DalveRio.Pos.Utilities;

    using TWS.ConnectManagement;

    /// <summary>
    /// This class launches the VB6 client setup manager.
    /// If the setup manager fails to launch, the task returns a no continue flag.
    /// </summary>
    public class LaunchVb6SetupManagerTask : TaskItem
    {
        /// <summary>
        /// Flag indicating if this instance is currently doing processing.
        /// </summary>
        private bool _isProcessing;

        /// <summary>
        /// THe DalveRio updates folder
        /// </summary>
        private string _updatesFolder;

        /// <summary>
        /// Represents the client connect manager.
        /// </summary>
        private readonly IClientConnectManager _connectManager;

        /// <summary>
        /// Represents the operating system utilities
        /// </summary>
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="LaunchVb6SetupManagerTask"/> class.
        /// </summary>
        /// <param name="connectManager">
        /// The connect Manager.
        /// </param>
        /// <param name="operatingSystemUtility">
        /// The operatingSystemUtility.
        /// </param>
        public LaunchVb6SetupManagerTask(IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility)
        {
            // Both dependencies are kept for use by ProcessTask; only the operating system utility
            // is read while constructing.
            this._connectManager = connectManager;
            this._operatingSystemUtility = operatingSystemUtility;
            // The updates folder is fixed once at construction, so a registry change made later in
            // the same run is not seen.
            string basePath = this._operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string;
            // When the registry value is missing or not a string, the folder falls back to
            // C:\DalveRio\Updates.
            this._updatesFolder = Path.Combine(basePath ?? "C:\\DalveRio", "Updates");
        }

        #region Public Properties
        /// <summary>
        /// Gets the name of the current task.
        /// </summary>
        public override string TaskName
        {
            get
            {
                return this._taskName;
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
        
        #region Private Fields

        /// <summary>
        /// Represents the name of the currently executing task.
        /// </summary>
        private string _taskName = "Run Hardware Setup Process";

        #endregion
        #region Public Methods
        /// <summary>
        /// Executes the task's primary logic.
        /// </summary>
        public override void ProcessTask()
        {
            // A second call made while a run is under way returns at once, so the setup manager is
            // not launched twice. The flag is never cleared, so later calls on this instance also
            // do nothing.
            if (this._isProcessing)
            {
                return;
            }

            this.CurrentProgressValue = 0;
            this._isProcessing = true;
            Assembly entryAssemblyForVersionCheck = Assembly.GetExecutingAssembly();
            FileInfo fi = new FileInfo(entryAssemblyForVersionCheck.Location);
            // The default is the SetupMgr.exe that sits beside this installer assembly.
            string setupMgrPath = Path.Combine(fi.DirectoryName, "SetupMgr.exe");
            // For example, a current version of 5.2 gives the folder name VB6Setup5.2 under the
            // updates folder.
            string currentVersionVb6SetupFolderName = string.Format("VB6Setup{0}", this._connectManager.CurrentVersion);
            string updatedSetupMgrFolderPath = Path.Combine(this._updatesFolder, currentVersionVb6SetupFolderName);
            string updatedSetupMgrPath = Path.Combine(updatedSetupMgrFolderPath, "SetupMgr.exe");
            // A copy inside the updates folder for the current version takes the place of the
            // bundled one.
            if (File.Exists(updatedSetupMgrPath))
            {
                setupMgrPath = updatedSetupMgrPath;
            }

            try
            {
                Log.Info(string.Format("Executing SetupMgr.exe from [{0}]", setupMgrPath));
                Log.Info("SetupMgr.exe will control reboot.");
                this.CallOnProgressChange();
                // The working directory stays the installer folder even when the updated copy is
                // the one that runs.
                this.ExecuteProcess(setupMgrPath, string.Empty, fi.DirectoryName);
                // Clearing the name before the second progress call leaves the progress display
                // with no task text.
                this._taskName = string.Empty;
                this.CallOnProgressChange();
                this.IsSuccess = true;
            }
            catch (System.Exception ex)
            {
                Log.Error(string.Format("Failed to launch SetupMgr.exe from [{0}]", setupMgrPath), ex);
                // AllowContinue is cleared only on failure, which stops the tasks that follow.
                this.IsSuccess =  this.AllowContinue = false;
            }
        }

        #endregion
    }
}
