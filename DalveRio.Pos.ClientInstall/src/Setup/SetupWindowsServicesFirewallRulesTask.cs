/*
 * Rebuilds firewall rules for the profile's services. For every service that declares rules, it
 * first deletes each of them, whatever the service's start mode, and collects the rules of
 * services whose current start mode is Automatic; only after all deletions does it add the
 * collected rules. Each delete or add failure is logged per rule and does not stop the loop.
 */
namespace DalveRio.Pos.ClientInstall.Setup
{
    using System;
    using System.Collections.Generic;

    using DalveRio.Pos.Utilities;

    public class SetupWindowsServicesFirewallRulesTask : TaskItem
    {
        private readonly IOperatingSystemUtility _operatingSystemUtility;
        private readonly int _profileId;

        public override string TaskName
        {
            get
            {
                return "Configure services firewall rules";
            }
        }

        public override int MaximumProgressValue
        {
            get
            {
                return 50;
            }
        }

        public SetupWindowsServicesFirewallRulesTask(IOperatingSystemUtility operatingSystemUtility, int profileId)
        {
            this._operatingSystemUtility = operatingSystemUtility;
            this._profileId = profileId;
        }

        public override void ProcessTask()
        {
            this.CurrentProgressValue = 0;
            this.CallOnProgressChange();

            Log.Info("Configuring DalveRio service's firewall rules.  Only services set to Automatic will have rules applied.");
            ServicesTool svcTool = new ServicesTool();
            IEnumerable<InstallableWindowsService> services = svcTool.GetListInterfaceServerServices(this._profileId);
            List<FirewallRule> rules = new List<FirewallRule>();
            foreach (InstallableWindowsService service in services)
            {
                this.CallOnProgressChange();
                // Services with no declared rules are neither cleaned up nor looked up.
                if (service.FirewallRules.Count == 0)
                {
                    continue;
                }

                foreach (FirewallRule rule in service.FirewallRules)
                {
                    try
                    {
                        this._operatingSystemUtility.DeleteFirewallRule(rule.Name);
                    }
                    catch (Exception ex)
                    {
                        Log.Warn(string.Format("Unable to delete firewall rule [{0}]", rule.Name), ex);
                    }

                    this.CallOnProgressChange();
                }

                // When no state info comes back, the service's rules stay deleted and none are
                // re-added.
                WindowsServiceStateInfo enabledStateServices = svcTool.GetPosServiceInfo(service.ServiceName);
                if (enabledStateServices == null)
                {
                    continue;
                }

                // Manual or Disabled services end with their rules removed.
                if (enabledStateServices.StartMode == System.ServiceProcess.ServiceStartMode.Automatic)
                {
                    rules.AddRange(service.FirewallRules);
                }
            }

            // Adding only after every deletion means a rule name shared by two services cannot be
            // deleted after it has been added.
            foreach (FirewallRule rule in rules)
            {
                try
                {
                    this._operatingSystemUtility.AddFirewallRule(rule);
                }
                catch (Exception ex)
                {
                    Log.Warn(string.Format("Unable to add firewall rule [{0}]", rule.Name), ex);
                }

                this.CallOnProgressChange();
            }
        }
    }
}
