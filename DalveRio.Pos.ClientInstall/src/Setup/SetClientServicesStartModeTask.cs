/*
 * Sets Windows service start modes from the client profile ini. The constructor loads the
 * profile's service list once; GetClientServicesByStartMode reads the SERVICES section and maps
 * each key whose value equals the requested mode to a known service; ProcessTask sets every listed
 * service to Automatic when matched and Disabled otherwise. A second pass then forces the services
 * ServicesTool reports as required to Automatic, so they end enabled even if the first pass
 * disabled them. Per-service failures are logged as warnings, and the task still sets IsSuccess to
 * true.
 */
namespace DalveRio.Pos.ClientInstall.Setup
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceProcess;

    using DalveRio.Pos.Utilities;
    using DalveRio.Pos.Utilities.Configuration;

    /// <summary>
    /// Configures service start mode, enabling services that should be enabled
    /// and disabling services that need to be disabled.
    /// </summary>
    public class SetClientServicesStartModeTask : TaskItem
    {
        /// <summary>
        /// Represents the client profile ini file parser.
        /// </summary>
        private readonly IProfileIniFileParser _profileIniFileParser;

        /// <summary>
        /// Represnets the list of client services.
        /// </summary>
        private readonly List<InstallableWindowsService> _clientServices;

        /// <summary>
        /// THe services tool.
        /// </summary>
        private readonly ServicesTool _servicesTool = new ServicesTool();

        /// <summary>
        /// Initializes a new instance of the <see cref="SetClientServicesStartModeTask"/> class.
        /// </summary>
        /// <param name="profileIniFileParser">
        /// The profile ini file parser.
        /// </param>
        public SetClientServicesStartModeTask(IProfileIniFileParser profileIniFileParser)
        {
            this._profileIniFileParser = profileIniFileParser;
            // ToList materialises the profile's services once, so both the ini lookups and the
            // ProcessTask loop reuse the same fixed list.
            this._clientServices = this._servicesTool.GetListInterfaceServerServices(this._profileIniFileParser.ProfileId).ToList();
        }

        /// <summary>
        /// Gets the name of the current task.
        /// </summary>
        public override string TaskName
        {
            get
            {
                return "Set Windows services startup mode";
            }
        }

        /// <summary>
        /// Gets  the maximum progress value.
        /// </summary>
        public override int MaximumProgressValue
        {
            get
            {
                return 30;
            }
        }

        /// <summary>
        /// Gets the client services by the desired service start mode.
        /// </summary>
        /// <param name="mode">
        /// The desired service start mode.
        /// </param>
        /// <returns>
        /// The list of matching client services.
        /// </returns>
        private List<InstallableWindowsService> GetClientServicesByStartMode(ServiceStartMode mode)
        {
            List<InstallableWindowsService> ret = new List<InstallableWindowsService>();
            // An empty SERVICES section returns an empty list, which makes ProcessTask disable
            // every client service in the first pass.
            List<string> keys = this._profileIniFileParser.GetKeys("SERVICES");
            if (keys.Count <= 0)
            {
                return ret;
            }

            foreach (string key in keys)
            {
                InstallableWindowsService matchedService = null; 
                // The ini value is compared with the enum's integer: with mode Automatic (2), a
                // line TPG=2 matches and TPG=4 is skipped. A non-numeric value throws here, and
                // ProcessTask's outer catch then abandons both passes.
                int currentStartType = int.Parse(this._profileIniFileParser.GetValue("SERVICES", key));
                if (currentStartType != (int)mode)
                {
                    continue;
                }

                // Keys match regardless of case through ToUpper. An unknown key, or a known key
                // whose service is not in the profile's list, leaves matchedService null and is
                // dropped.
                switch (key.ToUpper())
                {
                    case "TPG":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "Revelation Gateway");
                        break;
                    case "PMSINTERFACE":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "PMS_Interface");
                        break;
                    case "PMS_XML":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "PMS_XMLInterface");
                        break;
                    case "PLOGWRITER":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "PLogWriter");
                        break;
                    case "LSS":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "LocalShiftService");
                        break;
                    case "KITCHENPRINTER":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "KitchenPrinter");
                        break;
                    case "ITEMCOUNTDOWN":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "Item Countdown Service");
                        break;
                    case "EPI":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "EPI_Service");
                        break;
                    case "CAMPUSCARD":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "CampusCard_Interface");
                        break;
                    case "ATPG":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "Revelation ATPG");
                        break;
                    case "EVENTPOLLINGSERVICE":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "POPP Service");
                        break;
                    case "EMV":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "EMV_Interface");
                        break;
                    case "SURVEILLANCE":
                        matchedService = this._clientServices.FirstOrDefault(s => s.ServiceName == "Terminal Surveillance");
                        break;
                }

                if (matchedService != null)
                {
                    ret.Add(matchedService);
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets the windows service start mode.
        /// </summary>
        /// <param name="service">
        /// The service to configure.
        /// </param>
        /// <param name="mode">
        /// The service mode to set.
        /// </param>
        private void SetServiceStartMode(InstallableWindowsService service, ServiceStartMode mode)
        {
            try
            {
                // Only Disabled is treated specially; any other mode passed in, Manual included,
                // ends as Automatic.
                if (mode == ServiceStartMode.Disabled)
                {
                    Log.Info(string.Format("Disabling service [{0}]", service.DisplayName));
                    this._servicesTool.SetServiceStartMode(service.ServiceName, ServiceStartMode.Disabled);
                    return;
                }

                Log.Info(string.Format("Setting service [{0}] to automatic start mode.", service.DisplayName));
                this._servicesTool.SetServiceStartMode(service.ServiceName, ServiceStartMode.Automatic);
            }
            catch (Exception ex)
            {
                Log.Warn(string.Format("Failed to set serivice [{0}] start state.", service.DisplayName), ex);
            }
        }

        /// <summary>
        /// Executes the task's primary logic
        /// </summary>
        public override void ProcessTask()
        {
            this.CurrentProgressValue = 0;
            this.CallOnProgressChange();

            try
            {
                List<InstallableWindowsService> servicesToEnable = this.GetClientServicesByStartMode(ServiceStartMode.Automatic);
                // Only services in the profile's list are touched here; any of them not enabled in
                // the ini, matched by ServiceName, is set to Disabled.
                foreach (InstallableWindowsService service in this._clientServices)
                {
                    InstallableWindowsService matchedService = servicesToEnable.FirstOrDefault(s => s.ServiceName == service.ServiceName);
                    ServiceStartMode mode = matchedService != null ? ServiceStartMode.Automatic : ServiceStartMode.Disabled;
                    this.SetServiceStartMode(service, mode);
                    this.CallOnProgressChange();
                }

                // This pass runs after the ini pass and ignores the ini, so a required service
                // always ends Automatic even if it was just disabled above.
                List<InstallableWindowsService> forcedOnServices = this._servicesTool.GetRequiredClientServices();
                foreach (InstallableWindowsService service in forcedOnServices)
                {
                    this.SetServiceStartMode(service, ServiceStartMode.Automatic);
                    this.CallOnProgressChange();
                }
            }
            catch (Exception ex)
            {
                Log.Warn("Failed to set services start state.", ex);
            }

            this.IsSuccess = true;
        }
    }
}
