/*
 * Stops each POS service that ServicesTool reports as not stopped and kills its process after the
 * stop request. After all services it pauses for ten seconds.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.ClientInstall
{
    public class StopAllRevelationServicesTask : TaskItem
    {
        private readonly ServicesTool _servicesTool = new ServicesTool();
        private string _taskName = "Stop all DalveRio services";

        public override string TaskName => _taskName;

        public override int MaximumProgressValue => 40;

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();
            
            IsSuccess = true;
            AllowContinue = true;

            var servicesStateInfo = _servicesTool.GetPosServicesStateInfo();
            foreach (var service in servicesStateInfo)
            {
                try
                {
                    if (service != null && service.Status != ServiceControllerStatus.Stopped)
                    {
                        // Overwrites the task name so TaskName reports the service being stopped.
                        _taskName = $"Stopping service [{service.DisplayName}].";
                        Log.Info(_taskName);
                        CallOnProgressChange();

                        _servicesTool.StopService(service.ServiceName, 30);
                        _servicesTool.KillServiceProcess(service);
                    }
                }
                catch (Exception e)
                {
                    try
                    {
                        // A successful kill counts as stopped: continue skips the failure marking
                        // and also the progress call at the end of the loop.
                        if (_servicesTool.KillServiceProcess(service))
                            continue;
                    }
                    catch { }

                    IsSuccess = false;
                    // Each failure overwrites ErrorMessage, so only the last one remains, and
                    // AllowContinue stays true.
                    ErrorMessage = $"Unable to stop serivce [{service.DisplayName}].  Error: " + e.Message;
                    Log.Error(ErrorMessage);
                }
                CallOnProgressChange();
            }

            // Runs after the whole loop, whether or not any stop failed.
            Thread.Sleep(10000);
        }
    }
}
