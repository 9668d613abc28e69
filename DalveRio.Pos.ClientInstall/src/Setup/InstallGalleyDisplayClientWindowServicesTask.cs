/*
 * Applies the install-or-verify flow to the single SMU proxy client service that
 * ServicesTool.GetSmuProxyClientService returns. If the service is missing and GetPosServiceInfo
 * does not know it, it is installed; otherwise its install path is checked. The path check then
 * runs once more in every case. Errors are caught and fail the task with a message.
 */
using DalveRio.Pos.Utilities;
using System;
using System.Linq;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class InstallGalleyDisplayClientWindowServicesTask : TaskItem
    {
        public override string TaskName => _taskName;

        private string _taskName = "Install Windows services";

        public override int MaximumProgressValue => 5;

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();
            var servicesTool = new ServicesTool();
            try
            {
                // If this returns null, the DisplayName access below throws and the task fails in
                // the catch.
                var smuProxyService = servicesTool.GetSmuProxyClientService();
                var installedServices = servicesTool.GetPosServicesStateInfo().ToList();
                _taskName = $"Installing {smuProxyService.DisplayName}";
                CallOnProgressChange();

                if (!installedServices.Any(s => s.ServiceName == smuProxyService.ServiceName))
                {
                    var dbService = servicesTool.GetPosServiceInfo(smuProxyService.ServiceName);
                    if (dbService == null)
                    {
                        Log.Info($"Installing service [{smuProxyService.DisplayName}].");
                        servicesTool.InstallService(smuProxyService);
                    }
                    else
                        servicesTool.VerifyAndSetServiceInstallPath(smuProxyService.ServiceName, smuProxyService.ServiceExePath);
                }
                servicesTool.VerifyAndSetServiceInstallPath(smuProxyService.ServiceName, smuProxyService.ServiceExePath);
                CallOnProgressChange();

                // Success is set only after the install-path check finishes without throwing.
                IsSuccess = true;
            }
            catch (Exception ex)
            {
                Log.Error("Unable to install services.", ex);
                IsSuccess = false;
                ErrorMessage = "Unable to install services.  Error: " + ex.Message;
            }
        }
    }
}
