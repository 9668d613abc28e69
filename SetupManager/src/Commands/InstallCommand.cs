/*
 * Runs a setup process once on a thread-pool thread and mirrors its progress into
 * SetupProcessViewModel. The constructor registers this command as the process's task invoker, so
 * each started task resets the progress bar and hooks its progress events, whose updates are moved
 * to the UI thread. When the run ends, even with an exception, the machine is shut down if a
 * reboot is required, and then the command either navigates through the optional service or shuts
 * the application down.
 */
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Utilities;
using SetupManager.Services;
using SetupManager.ViewModels;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Task = System.Threading.Tasks.Task;

namespace SetupManager.Commands
{
    public class InstallCommand : AsyncCommandBase, ITaskInvoker
    {
        #region Fields

        private readonly SetupProcessViewModel _setupProcessViewModel;
        private readonly SetupManagerBaseProcess _setupManagerProcess;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Guards against re-entry: it is set on the first execution and never cleared, so every
        /// later execution returns at once.
        /// </summary>
        private bool _isSetupManagerRunning;

        #endregion

        #region Constructor 

        public InstallCommand(SetupProcessViewModel setupProcessViewModel, SetupManagerBaseProcess setupManagerProcess, INavigationService navigationService = null)
        {
            _setupProcessViewModel = setupProcessViewModel;
            _setupManagerProcess = setupManagerProcess;
            _navigationService = navigationService;

            // Hands this command to the process as its ITaskInvoker; TaskStarted here is what
            // resets progress and subscribes to each task's progress events.
            _setupManagerProcess.TaskInvoker = this;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets the bar to the new task's range and subscribes to its progress; the handler is
        /// never removed, so each task keeps a reference to this command.
        /// </summary>
        public void TaskStarted(TaskItem task)
        {
            _setupProcessViewModel.CurrentProgressValue = 0;
            _setupProcessViewModel.MaximumProgressValue = task.MaximumProgressValue;
            _setupProcessViewModel.StatusMessage = task.TaskName;
            task.OnProgressChange += Task_OnProgressChange;
        }

        private void Task_OnProgressChange(TaskItem task, ProgressReport progressReport)
        {
            // Progress is reported on the process's worker thread and handed to the UI thread.
            var dispatcher = Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                // Render priority queues the update asynchronously, so the worker thread does not
                // wait for the UI.
                dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(delegate
                {
                    // Clamps to the task's maximum: with MaximumProgressValue 100, a report of 120
                    // shows 100, while a report of 40 shows 40.
                    _setupProcessViewModel.CurrentProgressValue =
                        progressReport.PercentageComplete > _setupProcessViewModel.MaximumProgressValue
                            ? _setupProcessViewModel.MaximumProgressValue
                            : progressReport.PercentageComplete;
                    _setupProcessViewModel.StatusMessage = progressReport.StatusMessage;
                }));
            }
            else
            {
                // Already on the UI thread, the same clamp and status update run directly.
                _setupProcessViewModel.CurrentProgressValue =
                    progressReport.PercentageComplete > _setupProcessViewModel.MaximumProgressValue
                        ? _setupProcessViewModel.MaximumProgressValue
                        : progressReport.PercentageComplete;
                _setupProcessViewModel.StatusMessage = progressReport.StatusMessage;
            }
        }

        protected override async Task ExecuteAsync(object parameter)
        {
            if (_isSetupManagerRunning) return;
            _isSetupManagerRunning = true;

            // Bumps the current value by two before the process starts, for example from 0 to 2.
            _setupProcessViewModel.CurrentProgressValue++;
            _setupProcessViewModel.CurrentProgressValue++;

            try
            {
                App.UILogInfo($"Launching setup manager processs [{_setupManagerProcess.GetType()}]");

                // Run executes off the UI thread, which is why the progress handler has to
                // dispatch its updates.
                await Task.Run(() => _setupManagerProcess.Run());
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed, so the reboot check and navigation below
                // still run.
                Log.Error(
                    $"Unhandled exception occurred while running Setup Manager in passive mode.  Will reboot [{_setupManagerProcess.RequiresReboot}].",
                    ex);
            }

            if (_setupManagerProcess.RequiresReboot)
                OperatingSystemUtility.InitiateSystemShutdown(0,
                    "DalveRio Setup Manager device setup process.");

            // Without a navigation service, the application ends once setup is finished.
            if (_navigationService != null) _navigationService.Navigate();
            else
            {
                Application.Current.Shutdown();
            }
        }

        #endregion
    }
}
