/*
 * Installs or reconciles the Windows services assigned to a profile, using ServicesTool. It takes
 * the profile's service list and a snapshot of the POS services already present. Each missing
 * service that GetPosServiceInfo does not know is installed, and every service then goes through
 * VerifyAndSetServiceInstallPath. Any exception stops the loop and fails the task without changing
 * AllowContinue.
 */
using System;
using System.Linq;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class InstallClientWindowServicesTask : TaskItem
    {
        private readonly int _profileId;
        public override string TaskName => _taskName;
        public override int MaximumProgressValue => 40;
        private string _taskName = "Install Windows services";

        public InstallClientWindowServicesTask(int profileId)
        {
            _profileId = profileId;
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();
            var servicesTool = new ServicesTool();
            try
            {
                var clientServices = servicesTool.GetListInterfaceServerServices(_profileId);
                // Captured once before the loop and not refreshed, so services installed during
                // the loop do not appear in it.
                var installedServices = servicesTool.GetPosServicesStateInfo().ToList();

                foreach (var service in clientServices)
                {
                    _taskName = $"Installing {service.DisplayName}";
                    CallOnProgressChange();

                    if (!installedServices.Any(s => s.ServiceName == service.ServiceName))
                    {
                        var dbService = servicesTool.GetPosServiceInfo(service.ServiceName);
                        if (dbService == null)
                        {
                            Log.Info($"Installing service [{service.DisplayName}].");
                            servicesTool.InstallService(service);
                        }
                        else
                            servicesTool.VerifyAndSetServiceInstallPath(service.ServiceName, service.ServiceExePath);
                    }
                    // Runs for every service, including ones just installed and ones already
                    // handled in the else branch above.
                    servicesTool.VerifyAndSetServiceInstallPath(service.ServiceName, service.ServiceExePath);
                    CallOnProgressChange();
                }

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
