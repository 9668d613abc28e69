using System;
using System.Collections.Generic;
using System.Management;
using System.Net.Sockets;
using System.ServiceProcess;
using DalveRio.Pos.Utilities.Logging;

namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// Windows service information.
    /// </summary>
    public class WindowsService
    {
        /// <summary>
        /// Base class that pairs the service's internal name with its display name. Both are fixed
        /// once constructed.
        /// </summary>
        public WindowsService(String serviceName, String displayName)
        {
            DisplayName = displayName;
            ServiceName = serviceName;
        }

        /// <summary>
        /// Gets the name of the windows service Display.
        /// </summary>
        /// <value>The name of the windows service Display.</value>
        public String DisplayName
        {
            get; private set;
        }

        /// <summary>
        /// Gets the name of the windows service.
        /// </summary>
        /// <value>The name of the windows service.</value>
        public String ServiceName
        {
            get; private set;
        }
    }

    /// <summary>
    /// Installable windows service meta data.
    /// </summary>
    public class InstallableWindowsService : WindowsService
    {
        public InstallableWindowsService(String serviceName, String displayName) : base(serviceName, displayName)
        {
            // Starts with an empty rule list so callers can add rules without a null check. The
            // setter can still replace it with null.
            FirewallRules = new List<FirewallRule>();
        }

        /// <summary>
        /// Gets or sets Name of the Process
        /// </summary>
        /// <value>Name of the Process</value>
        public String ProcessName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the service Path of executable.
        /// </summary>
        /// <value>The service Path of executable.</value>
        public String ServiceExePath
        {
            get; set;
        }  

        public Boolean IsCService
        {
            get;set;
        }

        public Boolean IsDotNetService
        {
            get;
            set;
        }

        /// <summary>
        /// Firewall rules that allow for the service to communicate.
        /// </summary>
        public List<FirewallRule> FirewallRules { get; set; }
    }

    /// <summary>
    /// Describes a TCP/UDP Inbound or Outbound firewall allow rule
    /// </summary>
    public class FirewallRule
    {
        /// <summary>
        /// A rule with no program applies to the port whatever process is listening on it.
        /// </summary>
        public FirewallRule(string name, ProtocolType protocol, int port) : this(name, protocol, port, null)
        {
        }

        /// <summary>
        /// The port is stored as given, with no range check; callers must supply 0 to 65535.
        /// </summary>
        public FirewallRule(string name, ProtocolType protocol, int port, string program)
        {
            Name = name;
            Protocol = protocol;
            Port = port;
            Program = program;
        }

        /// <summary>
        /// Rule Name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Protocol
        /// </summary>
        public ProtocolType Protocol { get; }

        /// <summary>
        /// Local Port (aka destination port)
        /// </summary>
        public int Port { get; }

        /// <summary>
        /// Program
        /// </summary>
        public string Program { get; }
    }

    /// <summary>
    /// Windows service state information.
    /// </summary>
    public class WindowsServiceStateInfo : WindowsService
    {
        /// <summary>
        /// Snapshot of a service's state at query time. Only PathToExecutable can be changed
        /// afterwards.
        /// </summary>
        public WindowsServiceStateInfo(String server, String serviceName, String displayName, ServiceControllerStatus status, ServiceStartMode startMode, String serviceLogonUsername, String pathToExecutable)
            : base(serviceName, displayName)
        {
            Server = server;
            Status = status;
            StartMode = startMode;
            ServiceLogonUsername = serviceLogonUsername;
            PathToExecutable = pathToExecutable;
        }

        /// <summary>
        /// Gets the Server.
        /// </summary>
        /// <value>The Server.</value>
        public String Server
        {
            get; private set;
        }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <value>The status.</value>
        public ServiceControllerStatus Status
        {
            get; private set;
        }

        /// <summary>
        /// Gets the start mode.
        /// </summary>
        /// <value>The start mode.</value>
        public ServiceStartMode StartMode
        {
            get; private set;
        }

        /// <summary>
        /// Gets the logon username.
        /// </summary>
        /// <value>The logon username.</value>
        public String ServiceLogonUsername
        {
            get; private set;
        }

        /// <summary>
        /// Gets or sets the service Path of executable.
        /// </summary>
        /// <value>The service Path of executable.</value>
        public String PathToExecutable
        {
            get; set;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The display name is used so that lists bound to these objects show a readable label.
            return DisplayName;
        }
    }
}
