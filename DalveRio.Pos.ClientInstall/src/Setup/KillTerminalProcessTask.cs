/*
 * Stops a running PosWin32 process before installation continues. It finds the process through
 * IOperatingSystemUtility, kills it, waits and checks again. If the process cannot be stopped, it
 * clears both IsSuccess and AllowContinue.
 */
using System;
using System.Threading;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class KillTerminalProcessTask : TaskItem
    {
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        public override string TaskName
        {
            get { return _taskName; }
        }

        public override int MaximumProgressValue
        {
            get { return 5; }
        }

        private string _taskName = "Stopping POS Terminal application";

        public KillTerminalProcessTask(IOperatingSystemUtility operatingSystemUtility)
        {
            _operatingSystemUtility = operatingSystemUtility;
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            var isTerminalRunning = IsTerminalApplicationRunning();
            if (isTerminalRunning)
            {
                // At most MaximumProgressValue attempts; a failed kill ends the loop early.
                var attempts = 0;
                // attempts is tested before it is incremented, so values 0 to 4 pass; that allows
                // at most five kills and, with the 5-second sleeps, about 25 seconds of waiting.
                while (isTerminalRunning && attempts++ < MaximumProgressValue)
                {
                    Log.Info("Force terminal application shutdown");
                    CallOnProgressChange();
                    var killed = KillTerminalApplication();
                    // A failed kill clears both flags and ends the loop; a successful kill sets
                    // them true, though a later running check can clear them again.
                    IsSuccess = AllowContinue = killed;
                    if (!killed)
                    {
                        break;
                    }
                    Thread.Sleep(5000);//allow time for process to finish closing
                    isTerminalRunning = IsTerminalApplicationRunning();
                }

                if (isTerminalRunning)
                {
                    Log.Error("Unable to stop process [PosWin32].");
                    IsSuccess = AllowContinue = false;
                }
            }
            else
            {
                Log.Info("Terminal application is not running.");
            } 
        }

        /// <summary>
        /// If the lookup throws, both flags are cleared and false is returned, so the kill loop
        /// stops without logging the "unable to stop" error.
        /// </summary>
        private bool IsTerminalApplicationRunning()
        {
            try
            {
                Log.Info($"Searching for process by name: [{"PosWin32"}]");
                var process = _operatingSystemUtility.GetSingleProcessByName("PosWin32");
                if (process != null)
                {
                    Log.Info($"Running process [{"PosWin32"}] found.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Unable to determine if [{"PosWin32"}] process is running!", ex);
                IsSuccess = AllowContinue = false;
            }
            return false;
        }

        private bool KillTerminalApplication()
        {
            try
            {
                var process = _operatingSystemUtility.GetSingleProcessByName("PosWin32");
                if (process != null)
                {
                    Log.Info($"Killing process [{"PosWin32"}].");
                    process.Kill();
                }
                // Also true when the process has already exited before the kill, so the loop
                // simply checks again.
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"Unable to kill process [{"PosWin32"}]!", ex);
                IsSuccess = AllowContinue = false;
            }
            return false;
        }
    }
}
