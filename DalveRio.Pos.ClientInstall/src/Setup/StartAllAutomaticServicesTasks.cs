/*
 * Starts each POS service whose start mode is Automatic, one at a time; a start failure is logged,
 * clears IsSuccess and does not stop the loop.
 */
namespace DalveRio.Pos.ClientInstall.Setup
{
    using System;
    using System.Linq;
    using System.ServiceProcess;

    using DalveRio.Pos.Utilities;

    /// <summary>
    /// Starts all services that are set to Automatic start mode.
    /// </summary>
    public class StartAllAutomaticServicesTasks : TaskItem
    {
        #region Private Fields

        private string _taskName = "Start DalveRio services";

        #endregion

        public override string TaskName
        {
            get
            {
                return this._taskName;
            }
        }

        public override int MaximumProgressValue
        {
            get
            {
                return 20;
            }
        }

        public override void ProcessTask()
        {
            ServicesTool servicesTool = new ServicesTool();
            // Manual and Disabled services are filtered out and never started.
            foreach (WindowsServiceStateInfo service in servicesTool.GetPosServicesStateInfo().Where(s => s.StartMode == ServiceStartMode.Automatic))
            {
                try
                {
                    servicesTool.StartService(service.ServiceName);
                }
                catch (Exception ex)
                {
                    // IsSuccess is only ever cleared in this method, so when every start succeeds
                    // it keeps whatever value it had before.
                    this.IsSuccess = false;
                    Log.Warn(string.Format("Unable to start service [{0}].", service.DisplayName), ex);
                }
            }
        }
    }
}
