/*
 * Provides the shared machinery for setup processes that run a list of install tasks, keeping the
 * injected clients, the task list and the success and error counters. A derived Run fills _tasks,
 * passes each task through PrepareTaskForUIDisplay to add up progress, relay progress events and
 * share SetupState, then calls RunTask on each in turn. RunTask tells the optional TaskInvoker,
 * processes the task and records a failure. Two helpers find the Setup Manager executable under
 * Program Files (x86) to read its file version or to start it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using log4net;
using Newtonsoft.Json;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;

namespace DalveRio.Pos.ClientInstall
{
    public abstract class SetupManagerBaseProcess
    {
        protected readonly ILog Log = LogManager.GetLogger(typeof(UpgradeDeviceProcess));
        protected readonly IProfileConfigurationClient _profileConfigurationClient;
        protected readonly IClientConnectManager _connectManager;
        protected readonly IOperatingSystemUtility _operatingSystemUtility;
        protected readonly List<TaskItem> _tasks = new List<TaskItem>();
        /// <summary>
        /// Derived processes compare the connected version with this threshold to decide whether
        /// the Setup Manager MSI tasks are added or the installer is rerun.
        /// </summary>
        public static Version VersionWithSetupManagerMsiInClientZip = new Version("4.5.2.6463");
        
        protected SetupManagerBaseProcess(IProfileConfigurationClient profileConfigurationClient, IClientConnectManager connectManager, IOperatingSystemUtility operatingSystemUtility)
        {
            _profileConfigurationClient = profileConfigurationClient;
            _connectManager = connectManager;
            _operatingSystemUtility = operatingSystemUtility;
        }

        /// <summary>
        /// Only RunTask clears this, and nothing here sets it back to true, so a derived Run sets
        /// it to true before running its tasks.
        /// </summary>
        public bool IsSucces { get; protected set; }

        public int NumberOfErrors { get; set; }

        /// <summary>
        /// Total length of progress bar.  This is the total of all task bars.
        /// </summary>
        public int TotalProgressBarLength { get; protected set; }
        
        /// <summary>
        /// Reads and writes go straight to SetupState, so a reboot flag set by any task that shares
        /// that state shows here.
        /// </summary>
        public bool RequiresReboot { get => SetupState.RequiresReboot; protected set => SetupState.RequiresReboot = value; }

        /// <summary>
        /// The state that the process's tasks share; a task's reboot request shows in <see cref="RequiresReboot"/>.
        /// </summary>
        protected DeviceSetupState SetupState { get; set; } = new DeviceSetupState();

        public abstract void Run();

        public event TaskItem.TaskProgressChangeHandler OnProgressChange;


        /// <summary>
        /// Every task prepared for display is wired to this method, so one subscriber to
        /// OnProgressChange gets progress from all tasks.
        /// </summary>
        protected void InvokeTaskProgressChanged(TaskItem task, ProgressReport progressReport)
        {
            OnProgressChange?.Invoke(task, progressReport);
        }


        /// <summary>
        /// Prepare a task to display to the user interface.
        /// </summary>
        /// <param name="task"></param>
        protected void PrepareTaskForUIDisplay(TaskItem task)
        {
            //update total progress bar value.
            TotalProgressBarLength += task.MaximumProgressValue;

            //setup event on progress change IF listening for task.
            task.OnProgressChange += InvokeTaskProgressChanged;

            // Gives the task the same state object as the process, so what the task records, such
            // as a reboot request, is seen by the process.
            task.SetupState = SetupState;
        }


        public ITaskInvoker TaskInvoker { get; set; }
        
        /// <summary>
        /// Returns IsSucces rather than the task's own result: once any task has failed, every
        /// later call returns false, even for a task that succeeds.
        /// </summary>
        protected bool RunTask(TaskItem task)
        {
            if( TaskInvoker != null )
                TaskInvoker.TaskStarted( task );

            
            Log.Info($">>> Starting Task {task.TaskName} <<<");

            //process the current task
            task.ProcessTask();

            //check for errors and abort if needed.
            if (!task.IsSuccess)
            {
                // NumberOfErrors is counted here as well, so that pelreToLaunch can launch
                // the right UI for the client setup results.
                Log.Error($"Task [{task.TaskName}] failed with Error message: [{task.ErrorMessage}]");
                // Counted for each failed task, so two failures give 2.
                NumberOfErrors++;
                IsSucces = false;
            }
            return IsSucces;
        }

        public static Version GetSetupManagerExeVersion()
        {
            string programFileFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"DalveRio Setup Manager");
            string deployedSetupManagerExe = Path.Combine(programFileFolder, "SetupManager.exe");

            // A null result means Setup Manager is not deployed; the greater-than check in
            // SetupManagerProcess is then false.
            if (!File.Exists(deployedSetupManagerExe))
                return null;

            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(deployedSetupManagerExe);
            // Version.Parse throws if the file has no version resource or the string is not in
            // dotted numeric form.
            return Version.Parse(fileVersionInfo.FileVersion);
        }

        public Process LaunchSetupManagerProcess(string args)
        {
            string programFileFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"DalveRio Setup Manager");
            string deployedSetupManagerExe = Path.Combine(programFileFolder, "SetupManager.exe");
            Log.Info($"Launching Setup Manager in quiet mode from [{deployedSetupManagerExe}] arguments [{args}].");

            var version = GetSetupManagerExeVersion();
            Log.Info($"Launching Setup Manager version - {version}");

            // Runs the executable hidden, without the shell, and returns at once without waiting
            // for it to exit.
            return Process.Start(new ProcessStartInfo {
                FileName = deployedSetupManagerExe,
                Arguments = args, 
                UseShellExecute = false,
                CreateNoWindow = true, 
                WorkingDirectory = programFileFolder
            });
        }
    }
}
