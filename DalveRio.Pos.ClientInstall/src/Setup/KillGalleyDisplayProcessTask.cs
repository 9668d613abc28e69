/*
 * Stops a running GalleyDisplay process so installation can continue, then removes that name's
 * 32-bit auto-run registry value. ProcessTask checks for the process. While it is still found, the
 * task kills it, waits five seconds and checks again, for at most MaximumProgressValue attempts.
 * IsApplicationRunning and KillApplication share the task's IsSuccess and AllowContinue flags and
 * clear both when a lookup or a kill throws.
 */
using System;
using System.Threading;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class KillGalleyDisplayProcessTask : TaskItem
    {
        public override string TaskName
        {
            get { return _taskName; }
        }

        public override int MaximumProgressValue
        {
            // Also caps the kill attempts in ProcessTask, so with the five-second wait one run can
            // spend about 25 seconds before giving up.
            get { return 5; }
        }
        private string _taskName = "Stopping Galley Display application";
        private const string ProcessName = "GalleyDisplay";
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        public KillGalleyDisplayProcessTask(IOperatingSystemUtility operatingSystemUtility)
        {
            _operatingSystemUtility = operatingSystemUtility;
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            var isRunning = IsApplicationRunning();
            if (isRunning)
            {
                var attempts = 0;
                // A lookup exception makes IsApplicationRunning return false, which also ends this
                // loop.
                while (isRunning && attempts < MaximumProgressValue)
                {
                    attempts++;
                    Log.Info("Force Galley Display application shutdown");
                    CallOnProgressChange();
                    // Each attempt overwrites both flags with the kill result. A process that has
                    // already exited counts as success, because KillApplication returns true when
                    // none is found.
                    IsSuccess = AllowContinue = KillApplication();
                    Thread.Sleep(5000); // Give the process a few seconds to die.
                    isRunning = IsApplicationRunning();
                }

                // The process is still found after every attempt, so the task fails even if each
                // Kill call returned normally.
                if (isRunning)
                {
                    Log.Error($"Unable to stop process [{ProcessName}].");
                    IsSuccess = AllowContinue = false;
                }
            }
            else
                Log.Info("Galley Display application is not running.");

            // This runs whether or not the process was stopped.
            Log.Info("Cleaning up old Galley Display registry auto run key.");
            _operatingSystemUtility.DeleteWindows32BitAutoRunKeyValue(ProcessName);
        }

        private bool IsApplicationRunning()
        {
            try
            {
                Log.Info($"Searching for process by name: [{ProcessName}]");
                var process = _operatingSystemUtility.GetSingleProcessByName(ProcessName);
                // Any process returned counts as running, and null means none by that name.
                if (process != null)
                {
                    Log.Info($"Running process [{ProcessName}] found.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Unable to determine if [{ProcessName}] process is running!", ex);
                IsSuccess = AllowContinue = false;
            }

            return false;
        }

        private bool KillApplication()
        {
            try
            {
                var process = _operatingSystemUtility.GetSingleProcessByName(ProcessName);
                if (process != null)
                {
                    Log.Info($"Killing process [{ProcessName}].");
                    process.Kill();
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Unable to kill process [{ProcessName}]!", ex);
                IsSuccess = AllowContinue = false;
            }

            return false;
        }
    }
}
