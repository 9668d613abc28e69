/*
 * Uninstalls client services that ServicesTool lists as obsolete, but only those currently present
 * among the POS services. Each one is removed with the .NET or the C uninstall routine, according
 * to its flags, using its executable path. Progress is reported once per listed service.
 */
using System;
using System.IO;
using System.Linq;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class UninstallObsoleteServicesTasks : TaskItem
    {
        private string _taskName = "Uninstalling obsolete services";

        public override string TaskName
        {
            get
            {
                return _taskName;
            }
        }

        public override int MaximumProgressValue
        {
            get { return 10; }
        }
        
        public override void ProcessTask()
        {
            var serviceTool = new ServicesTool();
            var obsoleteServices = serviceTool.GetClientServicesToUninstall();
            var currentServices = serviceTool.GetPosServicesStateInfo().ToList();

            CurrentProgressValue = 0;
            CallOnProgressChange();

            try
            {
                foreach (var service in obsoleteServices)
                {
                    // A service that is not present is skipped but still advances progress.
                    if (currentServices.Any(i => i.ServiceName == service.ServiceName))
                    {
                        _taskName = $"Uninstalling service: {service.DisplayName}";
                        Log.Info(_taskName);

                        // The uninstaller is given the service executable's path, so a missing
                        // file is logged and skipped without failing the task.
                        if (!File.Exists(service.ServiceExePath))
                        {
                            Log.Warn($"Cannot uninstall service.  File to service is not found [{service.ServiceExePath}].");
                            CallOnProgressChange();
                            continue;
                        }

                        // Stays 0, which counts as success, when neither service flag is set.
                        var result = 0;
                        if (service.IsDotNetService)
                            result = serviceTool.UninstallDotNetService(service.ServiceExePath);
                        else if (service.IsCService)
                            result = serviceTool.UninstallCService(service.ServiceExePath);

                        // A non-zero code fails the task, but the remaining services are still
                        // processed.
                        if (result != 0)
                        {
                            Log.Error($"Failed to install service [{service.DisplayName}].  Error code [{result}]");
                            IsSuccess = false;
                        }
                    }

                    CallOnProgressChange();
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop early. It is only logged, and IsSuccess is not
                // changed.
                Log.Error($"Failed to uninstall obsolete services.", ex);
            }
        }
    }
}
