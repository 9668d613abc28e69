/*
 * Deletes a firewall rule by its fixed name, then adds separate UDP and TCP rules for the terminal
 * executable under the install path. Each failure is logged as a warning and does not stop the
 * later steps. This task never sets IsSuccess. The install path comes from the static
 * OperatingSystemUtility.Instance, while the rules go through the injected utility.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using DalveRio.Pos.Utilities;
using log4net;

namespace DalveRio.Pos.ClientInstall.Setup
{
    public class SetupTerminalFirewallRulesTask : TaskItem
    {
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        public override string TaskName
        {
            get { return "Configure POS terminal firewall rules"; }
        }

        public override int MaximumProgressValue
        {
            get { return 5; }
        }

        public SetupTerminalFirewallRulesTask(IOperatingSystemUtility operatingSystemUtility)
        {
            _operatingSystemUtility = operatingSystemUtility;
        }

        public override void ProcessTask()
        {
            CurrentProgressValue = 0;
            CallOnProgressChange();

            var installPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
            // For example, an install path of C:\Pos gives C:\Pos\POS_EXE\PosWin32.exe.
            var appFilePath = Path.Combine(installPath, "POS_EXE\\PosWin32.exe");
            Log.Info(string.Format("Configuring terminal firewall rules for process [{0}].", appFilePath));

            var rules = new List<FirewallRule>(4);

            // Always delete and re-add the same rule, since we don't know the previous firewall rule path the older
            // versions of Setup Manager might have created.
            try
            {
                // If the deletion fails, only a warning is logged, and the new rules are still
                // added.
                _operatingSystemUtility.DeleteFirewallRule("DalveRio POS Terminal Application");
                CallOnProgressChange();
            }
            catch (Exception ex)
            {
                Log.Warn(string.Format("Unable to delete firewall rule [{0}]", "DalveRio POS Terminal Application"), ex);
            }
            // The two rules share the same program path and differ only by protocol and name
            // suffix.
            rules.Add(new FirewallRule("DalveRio-POS-Terminal-Application-UDP", ProtocolType.Udp, -1, appFilePath));
            rules.Add(new FirewallRule("DalveRio-POS-Terminal-Application-TCP", ProtocolType.Tcp, -1, appFilePath));

            foreach (var rule in rules)
            {
                try
                {
                    _operatingSystemUtility.AddFirewallRule(rule);
                }
                catch (Exception ex)
                {
                    Log.Warn(string.Format("Unable to add firewall rule [{0}]", rule.Name), ex);
                }
                // Progress is reported after every rule, whether or not adding it succeeded.
                CallOnProgressChange();
            }
        }
    }
}
