/*
 * Controls POS Windows services on the local machine in three ways: WMI Win32_Service objects for
 * queries and logon or start-mode changes, ServiceController for start and stop, and child
 * processes (sc.exe, InstallUtil.exe or a service's own executable) for configuration, install and
 * uninstall. Builder methods return fixed InstallableWindowsService definitions for each machine
 * role, with executable paths resolved under the DalveRio install folder. InstallService takes one
 * definition at a time: it checks registration through GetPosServiceInfo, runs the matching
 * installer and then adds the definition's firewall rules. WMI rows become WindowsServiceStateInfo
 * objects through the string/enum mapping helpers near the end, which throw on any state or start
 * mode they do not list. Apart from constants and the read-only queue map, nothing is kept between
 * calls, and every WMI operation opens a fresh scope.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Diagnostics;
using System.Management;
using System.Net;
using System.Net.Sockets;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.Utilities.Logging;
using TransportType = DalveRio.Pos.Utilities.Configuration.TransportType;
using Microsoft.Win32;

namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// Manages the POS Windows services on the local computer.
    /// </summary>
    public class ServicesTool
    {
        /// <summary>
        /// Shared log4net logger. Start, stop, install and sc.exe command lines are written here,
        /// and ExecuteProcess and the uninstall methods copy each line of a child process's
        /// standard output into it.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(ServicesTool));

        #region Constant Variables
        /// <summary>
        /// Service-name constants that are compared with WMI Name values, passed to
        /// ServiceController and matched in the switch statements of
        /// GetServicesRequiredServicesFileEntries and GetLoggingComponentFromWindowsService. Case
        /// labels need compile-time constants, which these are. Changing a value changes which
        /// installed service every one of those lookups targets.
        /// </summary>
        public const string RevelationCentralizedConfigurationServiceName = "Revelation Centralized Configuration Service";
        public const string RevelationLicensingServiceName = "POS_Licensing";
        public const string RevelationDispatcherServicesName = "Dispatcher";
        public const string RevelationLsrProviderServicesName = "LSR_Provider";
        public const string RevelationGenericAuthServicesName = "Gen_Auth";
        public const string RevelationGrinderServicesName = "GrinderService";
        public const string RevelationBpsServicesName = "Revelation BusinessPeriod Management Service";
        public const string RevelationTaskLauncherServicesName = "RemoteTaskLauncherService";
        public const string RevelationTlogHarvesterServicesName = "Revelation Tlog Harvester";
        public const string RevelationRemoteServicesServicesName = "Revelation Remoting Services";
        public const string RevelationHostingServicesName = "Revelation Remote Hosting Service";
        public const string RevelationEjProxyServicesName = "Revelation EJProxyService";
        public const string RevelationPaymentCardSettleServicesName = "PaymentCardSettlement";
        public const string RevelationEmvInterfaceServicesName = "EMV_Interface";
        public const string RevelationPosP2PeServicesName = "POS_P2PE";
        public const string RevelationTerminalReportsServicesName = "TerminalReports";
        public const string RevelationTwsProxyServicesName = "TwsProxy";
        public const string RevelationSmuProxyServicesName = "SMU_Proxy";
        public const string RevelationServiceManagerProxyServicesName = "ServiceManagerProxy";
        public const string RevelationItemCountdownServicesName = "Item Countdown Service";
        public const string RevelationKitchenPrinterServicesName = "KitchenPrinter";
        public const string RevelationKitchenSpoolerServicesName = "kpspooler";
        public const string RevelationLssServicesName = "LocalShiftService";
        public const string RevelationAtpgServicesName = "Revelation ATPG";
        public const string RevelationTpgServicesName = "Revelation Gateway";
        public const string RevelationCampusCardServicesName = "CampusCard_Interface";
        public const string RevelationPmsInterfaceServicesName = "PMS_Interface";
        public const string RevelationPmsLogWriterServicesName = "PLogWriter";
        public const string RevelationPmsXmlInterfaceServicesName = "PMS_XMLInterface";
        public const string RevelationSurveillanceServicesName = "Terminal Surveillance";
        public const string RevelationPostOrderPaymentProcessorServiceName = "POPP Service";
        public const string RevelationElectronicPaymentInterfaceServicesName = "EPI_Service";
        /// <summary>
        /// Fixed location of InstallUtil.exe, used by InstallDotNetService and
        /// UninstallDotNetService. LaunchInstallUtil declares its own local constant with the same
        /// value, so a change to the path has to be made in both places.
        /// </summary>
        private const string InstallUtilPath = @"c:\Windows\Microsoft.NET\Framework\v4.0.30319\InstallUtil.exe";
        /// <summary>
        /// Name of a SQL Server Express instance service. The dollar sign separates the service
        /// prefix from the instance name and is part of the name passed to service APIs.
        /// </summary>
        public const string SqlExpressClientDbServiceName = "MSSQL$IGCLIENTDB";
        /// <summary>
        /// WMI class name used to build the object path in SetServiceStartMode. The other queries
        /// spell Win32_Service literally, so renaming this constant affects only that one method.
        /// </summary>
        public const string WmiClassWin32Services = "Win32_Service";

        /// <summary>
        /// Title-case state strings returned by GetServiceStatusFromEnumValue.
        /// GetServiceStatusFromString upper-cases its input and compares it with its own literals,
        /// so it does not use these.
        /// </summary>
        private const string StateRunning = "Running";
        private const string StateStopped = "Stopped";
        private const string StatePaused = "Paused";

        /// <summary>
        /// StartMode strings as Win32_Service reports them. GetStartModeFromString matches them
        /// exactly and case-sensitively, and any other reported value throws.
        /// GetStartModeFromEnumValue returns the Manual and Disabled constants but the literal
        /// Automatic for automatic.
        /// </summary>
        private const string StartModeAutomatic = "Auto";
        private const string StartModeManual = "Manual";
        private const string StartModeDisabled = "Disabled";

        /// <summary>
        /// Maps a service name to the queue names that SetServiceQueues creates for it through
        /// MsmqConfiguration.CreateQueue. The two string-literal keys hold the same values as
        /// RevelationTaskLauncherServicesName and RevelationLssServicesName, so lookups by those
        /// constants find them. Services without an entry get no queues.
        /// </summary>
        private static readonly Dictionary<string, string[]> ServiceQueues = new Dictionary<string, string[]>
        {
            {RevelationBpsServicesName, new[] {"businessperiodqueue", "businessperiodrepeatqueue", "businessperioddeadletterqueue"}},
            {RevelationEjProxyServicesName, new[] {"ejqueue", "ejdeadletterqueue", "ejudpqueue", "ejudpdeadletterqueue"}},
            {"RemoteTaskLauncherService", new[] {"remotetasklauncherqueue"}},
            {"LocalShiftService", new[] {"lss_upload"}},
        };
        #endregion
        #region Service management functions
        /// <summary>
        /// Sets the start mode for a service on the local computer.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="startMode">The start mode of the service.</param>
        /// <returns>Returns the value returned by the WMI ChangeStartMode method. A return value of zero indicates success.</returns>
        public uint SetServiceStartMode(string serviceName, ServiceStartMode startMode)
        {
            // The WMI object path has the form Win32_Service.Name='name'. Escaping stops a quote
            // or backslash in the name from ending the key early: a name such as a'b is sent as
            // a\'b.
            var servicePath = new ManagementPath(string.Format("{0}.Name='{1}'", WmiClassWin32Services, EscapeWqlString(serviceName)));
            // ConnectToScope connects before the object is created, so an unreachable WMI
            // namespace fails at this point, before any method parameters are requested.
            var oService = new ManagementObject(ConnectToScope(System.Environment.MachineName), servicePath, null);
            var inParams = oService.GetMethodParameters("ChangeStartMode");
            // GetStartModeFromEnumValue returns null for Boot, System or any value outside its
            // three cases, and ChangeStartMode then receives that null as the StartMode argument.
            inParams["StartMode"] = GetStartModeFromEnumValue(startMode);

            var outParams = oService.InvokeMethod("ChangeStartMode", inParams, null);
        	// The WMI ReturnValue is an unsigned integer. Zero means success, and any nonzero code
        	// goes back to the caller unchanged; nothing is logged or thrown here for a failure
        	// code.
        	return (uint) (outParams["ReturnValue"]);
        }

        /// <summary>
        /// Starts a service on the local computer.
        /// </summary>
        public void StartService(string serviceName)
        {
            // The log entry is written before the state is checked, so it also appears when the
            // service is already running and nothing gets started.
            Log.Info($"Starting service [{serviceName}].");

            // ServiceController is opened by service name. If no such service is installed,
            // reading Status throws InvalidOperationException, and the finally block still closes
            // the controller.
            using (var serviceController = new ServiceController(serviceName))
            {
                try
                {
                    // A service that is already running causes an immediate return, because Start
                    // on a running service throws InvalidOperationException.
                    if (serviceController.Status == ServiceControllerStatus.Running)
                    {
                        return;
                    }

                    // Start only sends the start request and returns. The method does not wait for
                    // Running, so a caller that needs the running state can poll with
                    // WaitServiceStateChange.
                    serviceController.Start();
                }
                finally
                {
                    serviceController.Close();
                }
            }
        }

        /// <summary>
        /// Stops a service on the local computer.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="waitSeconds">The number of seconds to wait for the service to stop.</param>
        public bool StopService(string serviceName, int waitSeconds = 60)
        {
            // kill Fiscool
            foreach (var process in Process.GetProcessesByName("Fiscool"))
            {
                // Every process named Fiscool is terminated on each call, whatever service is
                // being stopped and before that service's state is read. An exception from Kill,
                // for example for a process that has already exited, leaves this method before the
                // service is touched.
                process.Kill();
                // This log line follows each Kill, so it is written once for every process that
                // was actually terminated.
                Log.Info("Stopping service Fiscool.exe");
            }

            Log.Info(
                string.Format("Stopping service [{0}].  Waiting [{1}] for stop event.", serviceName, waitSeconds));

            using (var serviceController = new ServiceController(serviceName))
            {
                try
                {
                    // A service that is already stopped counts as success, and no stop request is
                    // sent.
                    if (serviceController.Status == ServiceControllerStatus.Stopped)
                    {
                        return true;
                    }

                    // Stop throws InvalidOperationException when the service cannot be stopped,
                    // for example when it does not accept stop requests or is not installed. The
                    // exception reaches the caller after the finally block runs.
                    serviceController.Stop();
                    // WaitForStatus throws System.ServiceProcess.TimeoutException when the timeout
                    // runs out, so a slow stop ends in that exception rather than in a false
                    // result. Example: waitSeconds 60 becomes a TimeSpan of 00:01:00.
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, waitSeconds));
                    // The controller caches Status, so Refresh reads the current value from the
                    // service control manager before the final check.
                    serviceController.Refresh();
                    if (serviceController.Status == ServiceControllerStatus.Stopped)
                    {
                        return true;
                    }
                }
                finally
                {
                    serviceController.Close();
                }
            }

            // Reached only when the wait returned but the refreshed status is something other than
            // Stopped.
            return false;
        }

	    /// <summary>
		/// Kills a service process on the local computer.
		/// </summary>
		/// <remarks>
		/// This method should only be used if service cannot be stopped using
		/// <see cref="StopService(string, int)"/>.
		/// </remarks>
		/// <param name="serviceInfo">The service to kill.</param>
		/// <returns><c>true</c> if service was killed, <c>false</c> otherwise.</returns>
		/// <exception cref="ArgumentNullException">Thrown if serviceInfo is null.</exception>
		public bool KillServiceProcess(WindowsServiceStateInfo serviceInfo)
		{
			// The check sits outside the try block, so this exception reaches the caller instead
			// of being turned into false by the catch below.
			if (serviceInfo == null)
				throw new ArgumentNullException("Service information cannot be null.");

			try
			{
				// First, get the executable path.
				var fileInfo = new FileInfo(serviceInfo.PathToExecutable.Replace("\"", string.Empty));
				// Quotes are stripped first so that FileInfo accepts a quoted ImagePath. For a
				// stored path of "C:\Programs\Foo.exe" with quotes, Name is Foo.exe, and removing
				// .exe leaves Foo, the form GetProcessesByName expects. The replacement is
				// case-sensitive, so a name ending in .EXE keeps its extension.
				var processName = fileInfo.Name.Replace(".exe", string.Empty);
				Log.Info(string.Format(
					"Attempting to kill process by name [{0}], running path [{1}], exe name [{2}].", 
					processName, serviceInfo.PathToExecutable, fileInfo.Name));

				// Processes are matched by name alone, so every process with that name is
				// affected, including copies that are not running as the service.
				var processes = Process.GetProcessesByName(processName);
				if (processes != null)
				{
					Log.Info(string.Format("Found [{0}] processes by [{1}].  Proceeding to kill.", processes.Length, processName));
					// Processes are killed one after another. If a Kill throws, the catch returns
					// false: processes already killed stay killed, and the remaining ones are not
					// attempted.
					foreach (var process in processes)
					{
						// Kill all processes
						Log.Info(string.Format("Killed process ID [{0}] for process name [{1}].", process.Id, process.ProcessName));
						process.Kill();
					}
				}

				// True only means no exception occurred, including when no process matched the
				// name.
				return true;
			}
			catch (Exception ex)
			{
				// Any failure, from a null PathToExecutable to a refused Kill, is logged as a
				// warning and reported as false rather than thrown.
				Log.Warn("Unable to kill process.", ex);
				return false;
			}
		}

        /// <summary>
        /// Restarts a service on the local computer.
        /// </summary>
        public void RestartService(string serviceName)
        {
            Log.Info(string.Format("Restarting service [{0}].", serviceName));
            // The stop waits 30 seconds instead of the default 60. Its boolean result is not
            // checked, so the start follows even when the service did not reach Stopped. A timeout
            // exception from the wait propagates instead, and then the start is skipped.
            StopService(serviceName, 30);
            // StartService returns once the start request is sent, so the restart has not
            // necessarily finished when this method returns.
            StartService(serviceName);
        }

        /// <summary>
        /// Changes the log in account for a service on the local computer.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="isBuiltinAcnt">True if built in account like NetWorkLogonService etc., otherwise false.</param>
        /// <param name="username">The userName portion of the credentials to use during the logon.</param>
        /// <param name="password">The password portion of the credentials to use during the logon.</param>
        /// <param name="domain">The domain portion of the credentials to use during the logon.(null if it's to current domain, which is default)</param>
        /// <returns>Returns the value returned by the WMI Change method. A return value of zero indicates success.</returns>
        public uint SetServiceLogon(string serviceName, bool isBuiltinAcnt, string username, string password, string domain)
        {
            string usernameToSet;
            // Example: username svc with domain null becomes .\svc, an account on the local
            // machine, and with domain CORP it becomes CORP\svc. Built-in account names are passed
            // exactly as given.
            if (isBuiltinAcnt == false)
            {
                usernameToSet = domain == null ? @".\" + username : domain + @"\" + username;
            }
            else
            {
                usernameToSet = username; // builtin accounts don't have domain and password
            }

            // Same object path form and escaping as SetServiceStartMode, with the class name
            // written inline.
            var servicePath = new ManagementPath("Win32_Service.Name='" + EscapeWqlString(serviceName) + "'");

            var oService = new ManagementObject(ConnectToScope(System.Environment.MachineName), servicePath, null);
            // Only StartName and StartPassword are put into the parameter object for Change. The
            // other parameters are left as GetMethodParameters created them.
            var inParams = oService.GetMethodParameters("Change");

            inParams["StartName"] = usernameToSet;
            // Built-in accounts get an empty password. For other accounts the password is passed
            // through as given, including null.
            inParams["StartPassword"] = isBuiltinAcnt ? "" : password;

            var outParams = oService.InvokeMethod("Change", inParams, null);

        	// Zero means success. Other WMI codes go back unchanged for the caller to interpret,
        	// and nothing is logged.
        	return (uint) (outParams["ReturnValue"]);
        }

        /// <summary>
        /// Set up the log in account for a service on the local computer to LocalSystem.
        /// <remarks>use sc.exe to set service LocalSystem account.</remarks>
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        public void SetServiceLogonAsLocalSystem(string serviceName)
        {
            Log.Info(string.Format("Setting service [{0}] logon as LocalSystem.", serviceName));

            using (var process = new Process())
            {
                // The runas verb asks Windows to elevate the child. It has effect only when the
                // process is launched through the shell, which is the .NET Framework default
                // because UseShellExecute is not set here.
                process.StartInfo.Verb = "runas";
                process.StartInfo.WorkingDirectory = @"C:\Windows\system32";
                process.StartInfo.FileName = "sc.exe";
                // sc.exe expects obj= followed by a space and then the value. The service name is
                // quoted so that names with spaces stay one argument. Example: Gen_Auth produces
                // config "Gen_Auth" obj= LocalSystem.
                process.StartInfo.Arguments = string.Format(@"config ""{0}"" obj= LocalSystem", serviceName);
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Log.Info(string.Format("Running service control tool sc.exe command: [{0}]", process.StartInfo.Arguments));
                process.Start();
                // WaitForExit has no timeout and the exit code of sc.exe is not read, so this call
                // blocks until sc.exe ends and reports neither success nor failure.
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Static helper that creates the queues ServiceQueues lists for a service, passing the
        /// account name to each queue creation.
        /// </summary>
        public static void SetServiceQueues(string serviceName, string userName)
        {
            try
            {
                // The key match is case-sensitive. A service with no entry is ignored, and nothing
                // is created or thrown.
                if (ServiceQueues.Keys.Contains(serviceName))
                {
                    // Keeps only the account part of a DOMAIN\account name and lower-cases it:
                    // CORP\PosSvc becomes possvc. A name without a backslash is passed on
                    // unchanged and keeps its case, and for a\b\c only b is kept. A null userName
                    // throws here and ends in the catch below.
                    var parts = userName.Split('\\');
                    if (parts.Length > 1)
                    {
                        userName = parts[1].ToLower();
                    }

                    // Queues are created in the listed order. If one creation fails, the queues
                    // created before it remain.
                    foreach (var queueName in ServiceQueues[serviceName])
                    {
                        MsmqConfiguration.CreateQueue(queueName, userName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the exception is then rethrown to the
                // caller.
                Log.Error($"Error configuring queue: {ex.Message}");
                throw ex;
            }
        }

        /// <summary>
        /// Adds a service dependency to a registered service on the local computer.
        /// </summary>
        /// <param name="serviceName">The name of the service to update.</param>
        /// <param name="serviceNameToDependOn">The name of the service for which to depend.</param>
		public void AddServiceDependsOn(string serviceName, string serviceNameToDependOn)
		{
		    Log.Info(
		        string.Format("Adding service [{0}] dependency on service [{1}].", serviceName, serviceNameToDependOn));
		    // Relative key under the system hive, accessed through OperatingSystemUtility. Its
		    // DependOnService value lists the services that must start before this one.
		    var serviceKeyName = string.Format(@"CurrentControlSet\Services\{0}", serviceName);
		    // The value is read as a string array, the form a REG_MULTI_SZ value arrives in. If
		    // the value is missing or has another type, the cast yields null and the list is built
		    // from scratch.
		    var dependsOnServices = OperatingSystemUtility.Instance
                .GetSystemRegistryKeyValue(serviceKeyName, "DependOnService") as string[];

			// An exact, case-sensitive match means the dependency is already present and nothing
			// is written. A name that differs only in case is added as a second entry.
			if (dependsOnServices != null &&
			    dependsOnServices.FirstOrDefault(s => s == serviceNameToDependOn) != null)
			    return;
		    
		    var list = new List<string>();
		    if (dependsOnServices != null)
		        list.AddRange(dependsOnServices);

		    // The new dependency goes after the existing ones, which keep their order. Example:
		    // existing [Dispatcher] plus Gen_Auth writes [Dispatcher, Gen_Auth].
		    list.Add(serviceNameToDependOn);

		    // Written back as MultiString so the value keeps the REG_MULTI_SZ type that Windows
		    // reads service dependencies from.
		    OperatingSystemUtility.Instance.SetSystemRegistryKeyValue(serviceKeyName, "DependOnService",
		        list.ToArray(), RegistryValueKind.MultiString);
		}

        /// <summary>
        /// Gets a brief state information about DalveRio services on the current computer.
        /// </summary>
        public IEnumerable<WindowsServiceStateInfo> GetPosServicesStateInfo()
        {
            var stateInfo = new List<WindowsServiceStateInfo>();
            var scope = ConnectToScope(System.Environment.MachineName);
            // LIKE with % matches display names that begin with either prefix. Filtering is on
            // DisplayName, so a service whose key name fits but whose display name does not is
            // left out.
            var query = new WqlObjectQuery("SELECT * FROM Win32_Service WHERE DisplayName LIKE 'Revelation%' OR DisplayName LIKE 'DalveRio%'");
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // Each WMI row is converted at once. A State or StartMode the mapping helpers do
                // not list throws and discards the whole list, and a null State throws
                // NullReferenceException from ToUpper.
                foreach (var service in searcher.Get())
                {
                    stateInfo.Add(new WindowsServiceStateInfo(System.Environment.MachineName, service["Name"] as string, service["DisplayName"] as string,
                        GetServiceStatusFromString(service["State"] as string),GetStartModeFromString(service["StartMode"] as string),
                        service["StartName"] as string, service["PathName"] as string));
                }
            }
            // The whole list is built before the method returns, so the searcher has been disposed
            // by the time callers enumerate the result.
            return stateInfo;
        }

        /// <summary>
        /// Gets a brief state information about pelreTo services on the current computer.
        /// </summary>
        public IEnumerable<WindowsServiceStateInfo> GetPelreToServicesStateInfo()
        {
            var stateInfo = new List<WindowsServiceStateInfo>();
            var scope = ConnectToScope(System.Environment.MachineName);
            // Same conversion and failure behavior as GetPosServicesStateInfo, with a different
            // pair of display-name prefixes.
            var query = new WqlObjectQuery("SELECT * FROM Win32_Service WHERE DisplayName LIKE 'pelreTo%' OR DisplayName LIKE 'Welnotra Pay%'");
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                foreach (var service in searcher.Get())
                {
                    stateInfo.Add(new WindowsServiceStateInfo(System.Environment.MachineName, service["Name"] as string, service["DisplayName"] as string,
                        GetServiceStatusFromString(service["State"] as string), GetStartModeFromString(service["StartMode"] as string),
                        service["StartName"] as string, service["PathName"] as string));
                }
            }
            return stateInfo;
        }

        /// <summary>
        /// Gets a brief state information about DalveRio service on the current computer.
        /// </summary>
        public WindowsServiceStateInfo GetPosServiceInfo(string serviceName)
        {
            var scope = ConnectToScope(System.Environment.MachineName);
            // Exact match on the service key name, not the display name. The name is escaped so a
            // quote in it cannot end the WQL string literal.
            var query = new WqlObjectQuery(string.Format("SELECT * FROM Win32_Service WHERE Name = '{0}'", EscapeWqlString(serviceName)));
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // Returns the first match. Service key names are unique on a machine, so at most
                // one row is expected.
                foreach (var service in searcher.Get())
                {
                    return new WindowsServiceStateInfo(System.Environment.MachineName, service["Name"] as string, service["DisplayName"] as string,
                        GetServiceStatusFromString(service["State"] as string),GetStartModeFromString(service["StartMode"] as string),
                        service["StartName"] as string, service["PathName"] as string);
                }
            }
            // Null means no service with that name is registered. InstallService and both install
            // helpers use this to decide whether to install.
            return null;
        }

        /// <summary>
        /// Waits for the service information state to change to the expected status within a max period of time.
        /// </summary>
        /// <param name="info">Service information.</param>
        /// <param name="expectedStatus">The service status in which to wait for the service to change state to.</param>
        /// <param name="waitSeconds">The number of seconds to wait for the service to change states.</param>
        public WindowsServiceStateInfo WaitServiceStateChange(WindowsServiceStateInfo info, ServiceControllerStatus expectedStatus, byte waitSeconds)
        {
            // Polls once per second. Example: waitSeconds 3 checks at about 0, 1 and 2 seconds and
            // throws after the third sleep. waitSeconds 0 still checks once, because the loop
            // condition is tested after the body. As a byte, the wait is capped at 255 checks.
            var seconds = 0;
            var machine = System.Environment.MachineName;
            do
            {
                // The controller is opened by DisplayName, which ServiceController accepts as well
                // as the key name. A new controller on each pass means Status is read fresh
                // without calling Refresh.
                using (var serviceController = new ServiceController(info.DisplayName, machine))
                {
                    try
                    {
                        if (serviceController.Status == expectedStatus)
                        {
                            // Once the state matches, a new WMI snapshot is looked up by
                            // ServiceName, so start mode and account are current too. It can be
                            // null if the service was removed in between.
                            return GetPosServiceInfo(info.ServiceName);
                        }
                    }
                    finally
                    {
                        serviceController.Close();
                    }
                }

                System.Threading.Thread.Sleep(1000);
                seconds ++;
            } while(seconds < waitSeconds);

            // A timeout is reported as a plain Exception that names the service, server and target
            // status.
            throw new Exception(string.Format("State of service [{0}] on server [{1}] did not reach a status of [{2}] within [{3}] seconds.",
                info.DisplayName, info.Server, expectedStatus, waitSeconds));
        }

        /// <summary>
        /// Updates the windows service binPath name.
        /// </summary>
        /// <param name="serviceName">The name of the service to update.</param>
        /// <param name="binPath">The new full path to the service to be used.</param>
        public void UpdateServiceBinPath(string serviceName, string binPath)
        {
	        // Elevation request and hidden window are set up the same way as in
	        // SetServiceLogonAsLocalSystem.
	        using (var process = new Process())
	        {
		        process.StartInfo.Verb = "runas";
		        process.StartInfo.WorkingDirectory = @"C:\Windows\system32";
		        process.StartInfo.FileName = "sc.exe";
		        // sc.exe needs a space after "binPath=". The name and the path are quoted so that
		        // values containing spaces pass as single arguments.
		        process.StartInfo.Arguments = string.Format(@"config ""{0}"" binPath= ""{1}""", serviceName, binPath);
		        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
		        Log.Info(string.Format("Running service control tool sc.exe command: [{0}]", process.StartInfo.Arguments));
		        process.Start();
		        // The wait has no timeout and the exit code of sc.exe is not read, so a rejected
		        // change only shows up in the log as the logged command line.
		        process.WaitForExit();
	        }
        }

        /// <summary>
        /// Updates the start mode of the service.
        /// </summary>
        /// <param name="serviceName">The name of the service to update.</param>
        /// <param name="startMode">The start mode that this service is to be set to.</param>
        /// <param name="delayAutoStart">If the start mode type is Automatic, then set this value to delay the start or set without the delayed-auto for the start.</param>
        public void UpdateServiceStartMode(string serviceName, ServiceStartMode startMode, bool delayAutoStart)
        {
            /* Setting for sc.exe within the process to utilize for updating the start on the OS level

            The equal sign is required when using these parameters; there must be a space between the = and the following value.

            Value types used here:

                auto.  Sets the service for automatic start.
                delayed-auto.  Sets the service for delayed automatic start.
                demand.  Sets the service for demand start.
                disabled.  Sets the service as disabled.
            */
            var startModeString = string.Empty;
            // Example: Automatic with delayAutoStart true gives start= delayed-auto, and with
            // false gives start= auto. Manual gives demand. delayAutoStart is ignored for every
            // other mode. Boot, System or any undefined value falls to default and disables the
            // service.
            switch (startMode)
            {
                case ServiceStartMode.Automatic:
                    startModeString = delayAutoStart ? "delayed-auto" : "auto";
                    break;
                case ServiceStartMode.Manual:
                    startModeString = "demand";
                    break;
                case ServiceStartMode.Disabled:
                default:
                    startModeString = "disabled";
                    break;
            }

            using (var process = new Process())
            {
                process.StartInfo.Verb = "runas";
                process.StartInfo.WorkingDirectory = @"C:\Windows\system32";
                process.StartInfo.FileName = "sc.exe";
                // sc.exe requires a space after "start=". The service name is quoted here.
                process.StartInfo.Arguments = string.Format(@"config ""{0}"" start= {1}", serviceName, startModeString);
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Log.Info(string.Format("Running service control tool sc.exe command: [{0}]", process.StartInfo.Arguments));
                process.Start();
                // Blocks until sc.exe exits. Its exit code is not checked, so callers cannot tell
                // from here whether the start mode changed.
                process.WaitForExit();
            }
        }

        #endregion

        #region Service Definition Load functions

        /// <summary>
        /// Returns the POS client services that are to be uninstalled from the client.
        /// </summary>
        public IEnumerable<InstallableWindowsService> GetClientServicesToUninstall()
        {
            // Two definitions, built fresh on each call. Their paths come from the DalveRioPath
            // property of OperatingSystemUtility, while the role lists below read the DalveRioPath
            // registry value. The empty FirewallRules lists mean InstallService would add no rules
            // for them.
            return new List<InstallableWindowsService>
                       {
                           new InstallableWindowsService(RevelationItemCountdownServicesName, "Revelation Item Countdown")
                           {
                               ProcessName = "icd_server.exe",
                               IsCService = true,
                               ServiceExePath =
                                   Path.Combine(OperatingSystemUtility.Instance.DalveRioPath, "Programs",
                                                "icd_server.exe"),
                               FirewallRules = new List<FirewallRule>()
                           },
                           new InstallableWindowsService("KitchenVideoInterface", "Revelation Kitchen Video Interface")
                           {
                               ProcessName = "KitchenVideoInterface.exe",
                               IsDotNetService = true,
                               ServiceExePath =
                                   Path.Combine(OperatingSystemUtility.Instance.DalveRioPath, "Programs",
                                                "KitchenVideoInterface.exe"),
                               FirewallRules = new List<FirewallRule>()
                           }
                       };
        }

        /// <summary>
        /// SMU proxy definition, shared with GetRequiredClientServices. Its rule opens TCP 7011
        /// under a rule name containing ICD, which is the same port
        /// GetServicesRequiredServicesFileEntries assigns to icd_server.
        /// </summary>
        public InstallableWindowsService GetSmuProxyClientService()
        {
            return new InstallableWindowsService(RevelationSmuProxyServicesName, "Revelation SMU Proxy")
            {
                ProcessName = "SMU_Proxy.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(OperatingSystemUtility.Instance.DalveRioPath,
                    @"Programs\smu_proxy.exe"), // This needs to stay lower case since this is the way the login.bat file for ORs load it
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-ICD-Server", ProtocolType.Tcp, 7011)
                }
            };
        }

        /// <summary>
        /// Returns all the POS client services that can be installed on the client.
        /// </summary>
        public List<InstallableWindowsService> GetRequiredClientServices()
        {
            // If the registry value is missing or is not a string, dalveRioPath is null and
            // Path.Combine throws ArgumentNullException.
            var dalveRioPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
            // Five entries, in this order: TwsProxy, SMU proxy, Terminal Reports, Service Manager
            // Proxy, Kitchen Spooler. GetListTerminalMachineServices starts from this list.
            // Terminal Reports is the only one here whose initializer sets no FirewallRules.
            return new List<InstallableWindowsService>
                       {
                           new InstallableWindowsService(RevelationTwsProxyServicesName, "Revelation TwsProxy Service")
                               {
                                   ProcessName = "TwsProxy.exe",
                                   IsDotNetService = true,
                                   ServiceExePath = Path.Combine(dalveRioPath, @"Programs\twsproxy.exe"),
                                   FirewallRules = new List<FirewallRule>()
                               },
                           GetSmuProxyClientService(),
                           new InstallableWindowsService(RevelationTerminalReportsServicesName, "Revelation Terminal Reports Proxy Service")
                               {
                                   ProcessName = "TerminalReportsProxy.exe",
                                   IsDotNetService = true,
                                   ServiceExePath = Path.Combine(dalveRioPath, @"Programs\TerminalReportsProxy.exe"),
                               },
                            new InstallableWindowsService(RevelationServiceManagerProxyServicesName, "Revelation Service Manager Proxy")
                            {
                                ProcessName = "ServiceManagerProxy.exe",
                                IsDotNetService = true,
                                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\ServiceManagerProxy.exe"),
                                FirewallRules = new List<FirewallRule>
                                {
                                    new FirewallRule("DalveRio-Service-Manager-Proxy", ProtocolType.Tcp, 7054)
                                }
                            },
                            new InstallableWindowsService(RevelationKitchenSpoolerServicesName, "Revelation Kitchen Spooler")
                                {
                                    ProcessName = "KitchenSpooler.exe",
                                    IsDotNetService = true,
                                    ServiceExePath = Path.Combine(dalveRioPath, @"Programs\KitchenSpooler.exe"),
                                    FirewallRules = new List<FirewallRule>
                                        {
                                            new FirewallRule("DalveRio-KpSpooler", ProtocolType.Tcp, 7025),
                                        }
                                }
                       };
        }

        /// <summary>
        /// Returns all the POS services that can be installed on the list interface client.
        /// </summary>
        public IEnumerable<InstallableWindowsService> GetListInterfaceServerServices(int profileId)
        {
            var dalveRioPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
            // Starts with the ten terminal definitions and adds ten more, or eleven when profileId
            // is nonzero, for 20 or 21 in total. The 16 is only an initial capacity, and the list
            // grows past it.
            var list = new List<InstallableWindowsService>(16);
            var terminalMachineServicesList = GetListTerminalMachineServices();
            list.AddRange(terminalMachineServicesList);

            // ATPG and TPG declare the same three rule names and ports, so both ask for TCP 7008,
            // TCP 7009 and UDP 7008. ATPG uses its service name as its display name.
            list.Add(new InstallableWindowsService(RevelationAtpgServicesName, RevelationAtpgServicesName)
            {
                ProcessName = "ATpgService.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, "POS_EXE", "ATpgService.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-TPG-Service", ProtocolType.Tcp, 7008),
                    new FirewallRule("DalveRio-TPG-SSL", ProtocolType.Tcp, 7009),
                    new FirewallRule("DalveRio-TPG-UDP", ProtocolType.Udp, 7008),
                }
            });

            list.Add(new InstallableWindowsService(RevelationTpgServicesName, "Revelation TPG")
            {
                ProcessName = "TpgService.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, "POS_EXE", "TpgService.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-TPG-Service", ProtocolType.Tcp, 7008),
	                new FirewallRule("DalveRio-TPG-SSL", ProtocolType.Tcp, 7009),
	                new FirewallRule("DalveRio-TPG-UDP", ProtocolType.Udp, 7008),
                }
            });

            list.Add(new InstallableWindowsService(RevelationCampusCardServicesName, "Revelation CampusCard Interface")
            {
                ProcessName = "CampusCardInterface.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\CampusCardInterface.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-.Net-CampusCard-BlackBoard", ProtocolType.Tcp, 7052)
                }
            });

            // PMS Interface and PMS XML Interface also come from GetListTerminalMachineServices,
            // so each appears twice. Because InstallService skips names that are already
            // registered, the first entry installs the service and adds its rules, and the second
            // returns 0 without doing either.
            list.Add(new InstallableWindowsService(RevelationPmsInterfaceServicesName, "Revelation PMS Interface")
            {
                ProcessName = "PMS_interface.exe",
                IsCService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\PMS_interface.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-PMS-InfoGen3-UDP", ProtocolType.Udp, 8481),
                    new FirewallRule("DalveRio-PMS-UDP", ProtocolType.Udp, 7006),
                }
            });

            // A profileId of zero leaves out the PMS log writer. Any nonzero value, including a
            // negative one, adds it.
            if (profileId != 0)
            {
                list.Add(new InstallableWindowsService(RevelationPmsLogWriterServicesName, "Revelation PMS Log Writer")
                {
                    ProcessName = "PLog_Writer.exe",
                    IsCService = true,
                    ServiceExePath = Path.Combine(dalveRioPath, @"Programs\PLog_Writer.exe"),
                    FirewallRules = new List<FirewallRule>
                    {
                        new FirewallRule("DalveRio-PLOG-writer", ProtocolType.Tcp, 7012),
                    }
                });
            }

            list.Add(new InstallableWindowsService(RevelationPmsXmlInterfaceServicesName, "Revelation PMS XML Interface")
            {
                ProcessName = "PMS_XMLInterface.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\PMS_XMLInterface.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-PMS-XML-Sparse", ProtocolType.Tcp, 7016),
                    new FirewallRule("DalveRio-PMS-XML", ProtocolType.Tcp, 7017),
                }
            });

            list.Add(new InstallableWindowsService(RevelationElectronicPaymentInterfaceServicesName, "Revelation Electronic Payment Interface")
            {
                ProcessName = "EPI_Service.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\EPI_Service.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-EPI-Server", ProtocolType.Tcp, 7010),
                }
            });

            // Surveillance is added here and again below through
            // GetInstallableWindowsService_Surveillance, with the same settings, so it appears
            // twice in the result.
            list.Add(new InstallableWindowsService(RevelationSurveillanceServicesName, "Revelation Surveillance")
            {
                ProcessName = "ITS_Survey.exe",
                IsCService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\ITS_Survey.exe"),
                FirewallRules = new List<FirewallRule>
                {
                        new FirewallRule("DalveRio-Surveillance-Clients-UDP", ProtocolType.Udp, 7004),
                        new FirewallRule("DalveRio-Surveillance-Terminals-UDP", ProtocolType.Udp, 7005),
                }
            });

            // The Post Order Payment Processor definition sets no FirewallRules in its
            // initializer.
            list.Add(new InstallableWindowsService(RevelationPostOrderPaymentProcessorServiceName, "Revelation Post Order Payment Processor")
            {
                ProcessName = "PostOrderPaymentProcessor.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\PostOrderPaymentProcessor.exe"),
            });

            // EMV and Surveillance come from static builders, so this list and
            // GetListApplicationServerServices share the same definitions.
            list.Add(GetInstallableWindowsService_Emv(dalveRioPath));

            list.Add(GetInstallableWindowsService_Surveillance(dalveRioPath));

            return list;
        }

        /// <summary>
        /// Returns all the POS services that can be installed on a terminal.
        /// </summary>
        public IEnumerable<InstallableWindowsService> GetListTerminalMachineServices()
        {
            var dalveRioPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
            // Starts with the five required client definitions and adds five more, ten in total.
            // The 15 is only an initial capacity.
            var list = new List<InstallableWindowsService>(15);
            // GetRequiredClientServices reads the DalveRioPath registry value on its own, so both
            // reads must return a string for the paths to be built.
            list.AddRange(GetRequiredClientServices());

            list.Add(new InstallableWindowsService(RevelationKitchenPrinterServicesName, "Revelation Kitchen Printer")
                         {
                             ProcessName = "KitchenPrn.exe",
                             IsCService = true,
                             ServiceExePath = Path.Combine(dalveRioPath, @"Programs\KitchenPrn.exe"),
                             FirewallRules = new List<FirewallRule>
                                                 {
                                                     new FirewallRule("DalveRio-KP-Server-TCP", ProtocolType.Tcp,
                                                                      7001),
                                                     new FirewallRule("DalveRio-KP-Ack-UDP", ProtocolType.Udp, 7003),
                                                     new FirewallRule("DalveRio-KP-Server-UDP", ProtocolType.Udp,
                                                                      7001),
                                                     new FirewallRule("DalveRio-Systech-KP", ProtocolType.Tcp, 9000),
                                                 }
                         });

            list.Add(new InstallableWindowsService(RevelationLssServicesName, "Revelation LSS")
            {
                ProcessName = "LocalShiftService.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\LocalShiftService.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-LSS", ProtocolType.Tcp, 7051)
                }
            });

            // P2PE sets no ProcessName and no FirewallRules, and its executable name differs from
            // its service name.
            list.Add(new InstallableWindowsService(RevelationPosP2PeServicesName, "Revelation P2PE Interface")
            {
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\DalveRio.POS.P2PEInterface.exe"),
            });

            list.Add(new InstallableWindowsService(RevelationPmsInterfaceServicesName, "Revelation PMS Interface")
            {
                ProcessName = "PMS_interface.exe",
                IsCService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\PMS_interface.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-PMS-InfoGen3-UDP", ProtocolType.Udp, 8481),
                    new FirewallRule("DalveRio-PMS-UDP", ProtocolType.Udp, 7006),
                }
            });

            list.Add(new InstallableWindowsService(RevelationPmsXmlInterfaceServicesName, "Revelation PMS XML Interface")
            {
                ProcessName = "PMS_XMLInterface.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(dalveRioPath, @"Programs\PMS_XMLInterface.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-PMS-XML-Sparse", ProtocolType.Tcp, 7016),
                    new FirewallRule("DalveRio-PMS-XML", ProtocolType.Tcp, 7017),
                }
            });

            return list;
        }

        /// <summary>
        /// Static so several role lists can reuse it. igPath is the install root that Programs is
        /// combined with; a null value makes Path.Combine throw ArgumentNullException.
        /// </summary>
        private static InstallableWindowsService GetInstallableWindowsService_Emv(string igPath)
        {
            return new InstallableWindowsService(RevelationEmvInterfaceServicesName, "Revelation EMV Interface")
            {
                ProcessName = "EMV_Interface.exe",
                IsDotNetService = true,
                ServiceExePath = Path.Combine(igPath, @"Programs\EMV_Interface.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-.Net-Credit-Card", ProtocolType.Tcp, 7053),
                }
            };
        }

        /// <summary>
        /// Surveillance builder used by the list-interface and application-server lists. Its UDP
        /// ports 7004 and 7005 match the surveyhost and surveyterm entries in
        /// GetServicesRequiredServicesFileEntries.
        /// </summary>
        private static InstallableWindowsService GetInstallableWindowsService_Surveillance(string igPath)
        {
            return new InstallableWindowsService(RevelationSurveillanceServicesName, "Revelation Surveillance")
            {
                ProcessName = "ITS_Survey.exe",
                IsCService = true,
                ServiceExePath = Path.Combine(igPath, @"Programs\ITS_Survey.exe"),
                FirewallRules = new List<FirewallRule>
                {
                    new FirewallRule("DalveRio-Surveillance-Clients-UDP", ProtocolType.Udp, 7004),
                    new FirewallRule("DalveRio-Surveillance-Terminals-UDP", ProtocolType.Udp, 7005),
                }
            };
        }

        /// <summary>
        /// Returns all the POS services that can be installed on an application server.
        /// </summary>
        public IEnumerable<InstallableWindowsService> GetListApplicationServerServices()
        {
            var dalveRioPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string;
            // Thirteen definitions: twelve inline and Surveillance at the end. The inline ones
            // pass an empty display name and set neither ProcessName nor FirewallRules in their
            // initializers. The 15 is only an initial capacity.
            return new List<InstallableWindowsService>(15)
                {
                    new InstallableWindowsService(RevelationCentralizedConfigurationServiceName, "")
                        {
                            // IsDotNetService or IsCService decides how InstallService installs
                            // the definition: InstallUtil for the first, or running the executable
                            // with -install for the second.
                            IsDotNetService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\CentralizedConfigurationRemotingService.exe"),
                        },
                    new InstallableWindowsService(RevelationDispatcherServicesName, "")
                        {
                            IsCService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\its_dispatcher.exe"),
                        },
                    new InstallableWindowsService(RevelationLsrProviderServicesName, "")
                        {
                            IsCService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\LSR_Provider.exe"),
                        },
                    new InstallableWindowsService(RevelationGenericAuthServicesName, "")
                        {
                            IsCService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\Gen_Auth.exe"),
                        },
                    new InstallableWindowsService(RevelationGrinderServicesName, "")
                        {
                            IsCService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\Grinder.exe"),
                        },
                    new InstallableWindowsService(RevelationBpsServicesName, "")
                        {
                            IsDotNetService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\BusinessPeriodManagerService.exe"),
                        },
                    new InstallableWindowsService(RevelationTaskLauncherServicesName, "")
                        {
                            IsDotNetService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\RemoteTaskLauncherService.exe"),
                        },
                    new InstallableWindowsService(RevelationTlogHarvesterServicesName, "")
                        {
                            IsDotNetService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\TlogHarvesterService.exe"),
                        },
                    new InstallableWindowsService(RevelationRemoteServicesServicesName, "")
                        {
                            IsDotNetService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\RemoteServices.exe"),
                        },
                    new InstallableWindowsService(RevelationEjProxyServicesName, "")
                        {
                            IsDotNetService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\EJProxyService.exe"),
                        },
                    new InstallableWindowsService(RevelationPaymentCardSettleServicesName, "")
                        {
                            IsDotNetService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\PaymentCardSettlement.exe"),
                        },
                    new InstallableWindowsService(RevelationLicensingServiceName, "")
                        {
                            IsDotNetService = true,
                            ServiceExePath = Path.Combine(dalveRioPath, @"Programs\POS_License.exe"),
                        },
                    GetInstallableWindowsService_Surveillance(dalveRioPath)
                };
        }

        /// <summary>
        /// Returns the network port entries a service needs, each with a name, port, transport and
        /// description. Names without a case, which includes most installable services, get an
        /// empty list rather than null.
        /// </summary>
        public static List<ServiceEntry> GetServicesRequiredServicesFileEntries(string serviceName)
        {
            var retVal = new List<ServiceEntry>();
            switch (serviceName)
            {
                // Case labels compare ordinally and case-sensitively, so callers must pass the
                // exact constant value.
                case RevelationSmuProxyServicesName:
                       // Example: SMU_Proxy yields one entry, ejport on UDP 7002. Item Countdown
                       // Service yields two, on TCP 7011 and TCP 7015.
                       retVal.Add(new ServiceEntry("ejport", 7002, TransportType.Udp, "DalveRio EJ port"));
                    break;
                case RevelationKitchenPrinterServicesName:
                    retVal.Add(new ServiceEntry("kpserver", 7001, TransportType.Udp, "DalveRio KP Server"));
                    break;
                case RevelationSurveillanceServicesName:
                    retVal.Add(new ServiceEntry("surveyhost", 7004, TransportType.Udp, "DalveRio Surveillance port for Clients"));
                    retVal.Add(new ServiceEntry("surveyterm", 7005, TransportType.Udp, "DalveRio Surveillance port forTerminals"));
                    break;
                case RevelationItemCountdownServicesName:
                    retVal.Add(new ServiceEntry("icd_server", 7011, TransportType.Tcp, "DalveRio Item Countdown port"));
                    retVal.Add(new ServiceEntry("gmcs_display", 7015, TransportType.Tcp, "DalveRio Galley Meal Count Port"));
                    break;
                case RevelationPmsXmlInterfaceServicesName:
                    retVal.Add(new ServiceEntry("pms_xmlinterface", 7017, TransportType.Tcp, "DalveRio XML PMS Interface"));
                    break;
                case RevelationCampusCardServicesName:
                    retVal.Add(new ServiceEntry("campus_server", 7052, TransportType.Tcp, "DalveRio Campus Card Interface"));
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Gets the <see cref="LoggingComponent"/> representing the windows service.
        /// </summary>
        /// <param name="service">The <see cref="WindowsServiceStateInfo"/> service to convert.</param>
        /// <returns>
        /// if <paramref name="service"/> is recognized, a valid <see cref="LoggingComponent"/>; otherwise, <c>null</c>.
        /// </returns>
        public static LoggingComponent GetLoggingComponentFromWindowsService(WindowsServiceStateInfo service)
        {
            // Each case sets either programName or executableName and leaves the other null.
            // LoggingComponent receives both.
            string compName = null;
            string programName = null;
            string executableName = null;
            bool isNotRecognizedService = false;
            // Default storage for most services. The cases that identify their component by
            // executable name switch this to Log4NetAppSetting.
            var logSetting = LogSettingStorage.TalronexIniFile;

            // A null service throws NullReferenceException here. Matching on ServiceName is exact
            // and case-sensitive.
            switch (service.ServiceName)
            {
                case RevelationCentralizedConfigurationServiceName:
                    compName = "cen";
                    executableName = "CentralizedConfigurationRemotingService.exe";
                    logSetting = LogSettingStorage.Log4NetAppSetting;
                    break;
                case RevelationPostOrderPaymentProcessorServiceName:
                    compName = "pop";
                    programName = "PostOrderPaymentProcessor";
                    break;
                case RevelationDispatcherServicesName:
                    compName = "dsp";
                    programName = RevelationDispatcherServicesName;
                    break;
                case RevelationBpsServicesName:
                    compName = "bps";
                    programName = "BusinessPeriodService";
                    // isNotRecognizedService is set for four services: BPS, EJ proxy, task
                    // launcher and LSS. They still return a component with the flag passed
                    // through, while names that match no case return null from the default branch.
                    isNotRecognizedService = true;
                    break;
                case RevelationEjProxyServicesName:
                    compName = "ejp";
                    programName = "EJProxyService";
                    isNotRecognizedService = true;
                    break;
                case RevelationLicensingServiceName:
                    compName = "lic";
                    programName = "POS-Licensing";
                    break;
                case RevelationGenericAuthServicesName:
                    compName = "gas";
                    programName = "General-Authorize";
                    break;
                case RevelationGrinderServicesName:
                    compName = "glg";
                    programName = "Grinder";
                    break;
                case RevelationPaymentCardSettleServicesName:
                    compName = "pcs";
                    programName = RevelationPaymentCardSettleServicesName;
                    break;
                case RevelationLsrProviderServicesName:
                    compName = "pro";
                    programName = "LSR-Provider";
                    break;

                // TwsProxy.exe
                case RevelationTwsProxyServicesName:
                    compName = "pxy";
                    programName = "TWS_Proxy";
                    break;
                // RemoteServices.exe
                case RevelationRemoteServicesServicesName:
                    // Example: Revelation Remoting Services gives compName rmu, executableName
                    // RemoteServices.exe, programName null and Log4NetAppSetting storage.
                    compName = "rmu";
                    executableName = "RemoteServices.exe";
                    logSetting = LogSettingStorage.Log4NetAppSetting;
                    break;
                // RemoteTaskLauncherService.exe
                case RevelationTaskLauncherServicesName:
                    compName = "rtl";
                    executableName = "RemoteTaskLauncherService.exe";
                    logSetting = LogSettingStorage.Log4NetAppSetting;
                    isNotRecognizedService = true;
                    break;
                case RevelationSmuProxyServicesName:
                    compName = "smu";
                    programName = RevelationSmuProxyServicesName;
                    break;
                case RevelationTlogHarvesterServicesName:
                    compName = "tlh";
                    programName = "Tlogharvester";
                    break;
                case RevelationTpgServicesName:
                    compName = "tpg";
                    programName = "TPG";
                    break;
                case RevelationAtpgServicesName:
                    compName = "atg";
                    programName = "ATPG";
                    break;
                case RevelationKitchenPrinterServicesName:
                    compName = "kps";
                    programName = "KitchenPrn";
                    break;
                case RevelationLssServicesName:
                    compName = "lss";
                    programName = "LSS";
                    isNotRecognizedService = true;
                    break;
                case RevelationPmsXmlInterfaceServicesName:
                    compName = "pmi";
                    programName = "PMS_XML";
                    break;
                case RevelationItemCountdownServicesName:
                    compName = "icd";
                    programName = "ICD";
                    break;
                case RevelationCampusCardServicesName:
                    compName = "cci";
                    programName = "CCI";
                    break;
                case RevelationSurveillanceServicesName:
                    compName = "spi";
                    programName = "Surveillance";
                    break;
                case RevelationPmsInterfaceServicesName:
                    compName = "pms";
                    // PMS Interface passes an empty programName, not null.
                    programName = "";
                    break;
                case RevelationServiceManagerProxyServicesName:
                    compName = "smp";
                    programName = RevelationServiceManagerProxyServicesName;
                    break;
                case RevelationElectronicPaymentInterfaceServicesName:
                    compName = "epi";
                    programName = "EPI";
                    break;
                default:
                    // Unrecognized service. Cannot set log compname
                    return null;
            }

            // DisplayName is passed in two argument positions, and the flag goes in last.
            return new LoggingComponent(
                logSetting,
                service.DisplayName,
                compName,
                executableName,
                programName,
                service.DisplayName,
                service.ServiceName,
                isNotRecognizedService
                );
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Every call creates and connects a new scope on root\CIMV2 with null credentials. Connect
        /// is called explicitly so that an unreachable namespace fails here rather than inside a
        /// later query. Every caller passes this machine's name.
        /// </summary>
        private static ManagementScope ConnectToScope(string server)
        {
            var scope = WindowsEnvironmentTool.CreateManagementScope(server, null, null, @"\root\CIMV2");
            scope.Connect();
            return scope;
        }

        private static string EscapeWqlString(string value)
        {
            // Backslashes are doubled before quotes are escaped. In the other order, the backslash
            // added for a quote would be doubled too. Example: a\b'c becomes a\\b\'c. Null in
            // gives null out.
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        private static ServiceControllerStatus GetServiceStatusFromString(string serviceStatus)
        {
            // Upper-casing makes the match case-insensitive, so Running and RUNNING both map to
            // Running. Null throws NullReferenceException, and any other text, such as Unknown,
            // throws ArgumentException.
            switch (serviceStatus.ToUpper())
            {
                case "CONTINUE PENDING":
                    return ServiceControllerStatus.ContinuePending;
                case "PAUSED":
                    return ServiceControllerStatus.Paused;
                case "PAUSE PENDING":
                    return ServiceControllerStatus.PausePending;
                case "RUNNING":
                    return ServiceControllerStatus.Running;
                case "START PENDING":
                    return ServiceControllerStatus.StartPending;
                case "STOPPED":
                    return ServiceControllerStatus.Stopped;
                case "STOP PENDING":
                    return ServiceControllerStatus.StopPending; default:
                    throw new ArgumentException("Invalid service state: " + serviceStatus);
            }
        }

        /// <summary>
        /// Inverse of GetServiceStatusFromString for defined values. Example: StopPending becomes
        /// Stop Pending, which is upper-cased to STOP PENDING and parses back to StopPending.
        /// Values outside the enum give Unknown, which does not parse back.
        /// </summary>
        public static string GetServiceStatusFromEnumValue(ServiceControllerStatus serviceStatus)
        {
            switch (serviceStatus)
            {
                case ServiceControllerStatus.ContinuePending:
                    return "Continue Pending";
                case ServiceControllerStatus.Paused:
                    return StatePaused;
                case ServiceControllerStatus.PausePending:
                    return "Pause Pending";
                case ServiceControllerStatus.Running:
                    return StateRunning;
                case ServiceControllerStatus.StartPending:
                    return "Start Pending";
                case ServiceControllerStatus.Stopped:
                    return StateStopped;
                case ServiceControllerStatus.StopPending:
                    return "Stop Pending";
                default:
                    return "Unknown";
            }
        }

        private static ServiceStartMode GetStartModeFromString(string startMode)
        {
            // Exact-case comparison with the WMI strings: Auto maps to Automatic, but AUTO or Boot
            // throws ArgumentException.
            switch (startMode)
            {
                case StartModeAutomatic:
                    return ServiceStartMode.Automatic;
                case StartModeManual:
                    return ServiceStartMode.Manual;
                case StartModeDisabled:
                    return ServiceStartMode.Disabled;
                default:
                    throw new ArgumentException("Invalid start mode: " + startMode);
            }
        }
        private static string GetStartModeFromEnumValue(ServiceStartMode startMode)
        {
            // Produces the StartMode string passed to WMI ChangeStartMode. Boot, System and
            // undefined values return null.
            switch (startMode)
            {
                case ServiceStartMode.Automatic:
                    return "Automatic";
                case ServiceStartMode.Manual:
                    return StartModeManual;
                case ServiceStartMode.Disabled:
                    return StartModeDisabled;
                default:
                    return null;
            }
        }

        /// <summary>
        /// UseShellExecute is false because output redirection requires it. As a result no
        /// elevation verb applies, and the child runs with this process's rights.
        /// </summary>
        private int ExecuteProcess(string fileName, string arguments, string workDirectory)
        {
            var psi = new ProcessStartInfo(fileName, arguments);
            if (!string.IsNullOrEmpty(workDirectory)) { psi.WorkingDirectory = workDirectory; }
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            psi.ErrorDialog = false;
            using (var process = new Process())
            {
                process.StartInfo = psi;
                process.Start();
                // Standard output is read to the end before WaitForExit, so the child never blocks
                // on a full pipe. Each line is logged as Info. Standard error is not redirected
                // and is not logged.
                while (!process.StandardOutput.EndOfStream)
                {
                    Log.Info(process.StandardOutput.ReadLine());
                }
                process.WaitForExit();
                // Returns the child's own exit code. What a nonzero value means depends on the
                // program that was run.
                return process.ExitCode;
            }
        }

        public int InstallService(InstallableWindowsService service)
        {
            var result = 0;
            // An already registered service returns 0 at once, and its firewall rules are not
            // added either.
            if (GetPosServiceInfo(service.ServiceName) != null)
            {
                return result;
            }

            // IsDotNetService wins when both flags are set. With neither flag, nothing is
            // installed and result stays 0, but the firewall rules below are still added.
            if (service.IsDotNetService)
            {
                result = InstallDotNetService(service.ServiceName, service.ServiceExePath);
            }
            else if (service.IsCService)
            {
                result = InstallCService(service.ServiceName, service.ServiceExePath);
            }

            // Rules are added after the installer runs, whatever it returned, including -1 from a
            // failed install.
            foreach (var rule in service.FirewallRules)
            {
                OperatingSystemUtility.Instance.AddFirewallRule(rule);
            }

            return result;
        }

        /// <summary>
        /// Uninstalls the specified .Net service from the local computer.
        /// </summary>
        /// <param name="filePath">The file path that contains the installer.</param>
        public int UninstallDotNetService(string filePath)
        {
            // InstallUtil receives /u and the quoted path, so a path with spaces stays one
            // argument. Output is logged line by line, and the exit code is returned.
            var psi = new ProcessStartInfo(InstallUtilPath, string.Format(@"/u ""{0}""", filePath));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            using (var process = new Process())
            {
                process.StartInfo = psi;
                process.Start();
                while (!process.StandardOutput.EndOfStream)
                {
                    Log.Info(process.StandardOutput.ReadLine());
                }
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Uninstalls the specified C service from the local computer.
        /// </summary>
        /// <param name="filePath">The file path that contains the installer.</param>
        public int UninstallCService(string filePath)
        {
            // The executable is run directly with -remove to unregister itself, so filePath must
            // point at the service's own executable.
            var psi = new ProcessStartInfo(filePath, @"-remove");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            using (var process = new Process())
            {
                process.StartInfo = psi;
                process.Start();
                while (!process.StandardOutput.EndOfStream)
                {
                    Log.Info(process.StandardOutput.ReadLine());
                }
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private int InstallDotNetService(string serviceName, string serviceExePath)
        {
            Log.Info(string.Format("Installing service [{0}] using .NET installer [{1}].", serviceExePath, InstallUtilPath));
            try
            {
                // When called from InstallService, the service was just found absent, so this
                // branch runs only if it was registered in between. It then corrects the
                // registered path instead of reinstalling.
                if (GetPosServiceInfo(serviceName) != null)
                {
                    Log.Info("Service already installed: " + serviceName);
                    VerifyAndSetServiceInstallPath(serviceName, serviceExePath);
                    return 0;
                }

                // The path is quoted, so a path containing spaces reaches InstallUtil as a
                // single argument.
                var arguments = string.Format(@"-i ""{0}""", serviceExePath);
                // Returns InstallUtil's exit code, where zero means success.
                return ExecuteProcess(InstallUtilPath, arguments, null);
            }
            catch (Exception ex)
            {
                Log.Warn("Unable to install .NET based service: " + serviceName, ex);
                // -1 marks an exception here, as opposed to an exit code returned by the installer
                // itself.
                return -1;
            }
        }

        private int InstallCService(string serviceName, string serviceExePath)
        {
            Log.Info(string.Format("Installing service [{0}].", serviceExePath));
            try
            {
                if (GetPosServiceInfo(serviceName) != null)
                {
                    Log.Info("Service already installed: " + serviceName);
                    VerifyAndSetServiceInstallPath(serviceName, serviceExePath);
                    return 0;
                }

                // The executable registers itself when run with -install. The path is the process
                // file name, not an argument, so spaces in it need no quoting.
                return ExecuteProcess(serviceExePath, "-install", null);
            }
            catch (Exception ex)
            {
                Log.Warn(string.Format("Unable to install C based service [{0}].", serviceName), ex);
                return -1;
            }
        }

        public void VerifyAndSetServiceInstallPath(string serviceName, string serviceExePath)
        {
            var serviceKeyName = string.Format(@"CurrentControlSet\Services\{0}", serviceName);
            var imagePath = OperatingSystemUtility.Instance.GetSystemRegistryKeyValue(serviceKeyName, "ImagePath") as string;
            // Rewritten only when a non-empty ImagePath differs ignoring case. Example: stored
            // C:\X\a.exe against c:\x\A.EXE changes nothing, but a stored path wrapped in quotes
            // differs from the unquoted one and is overwritten unquoted. A missing value writes
            // nothing.
            if (!string.IsNullOrEmpty(imagePath) && string.Compare(imagePath, serviceExePath, StringComparison.OrdinalIgnoreCase) != 0)
            {
                Log.Info(string.Format(
                    "Service install path in registry is [{0}].  Updating service [{1}] {2} value to [{3}]",
                    imagePath, serviceName, "ImagePath", serviceExePath));
                // Written as a plain String value whatever type it had before, replacing the
                // existing path completely.
                OperatingSystemUtility.Instance.SetSystemRegistryKeyValue(serviceKeyName, "ImagePath", serviceExePath,
                                                                          RegistryValueKind.String);
            }
        }

        public static int LaunchInstallUtil(string sArg, bool bShow)
        {
            // sArg is passed verbatim, so the caller supplies InstallUtil's switches and any
            // quoting the path needs.
            const string InstallUtilPath = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\InstallUtil.exe";
            var myProc = new Process();
            try
            {
                // Start InstallUtil.exe.
                myProc.StartInfo.Verb = "runas";
                myProc.StartInfo.FileName = InstallUtilPath;
                myProc.StartInfo.Arguments = sArg;
                // With bShow false the window is hidden. With true the default window style is
                // kept.
                if (!bShow)
                {
                    myProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }

                myProc.Start();
                myProc.WaitForExit();
                // Returns InstallUtil's exit code, or -1 from the catch below if starting or
                // waiting throws. That exception is swallowed without being logged.
                return myProc.ExitCode;
            }
            catch
            {
                return -1;
            }
        }
    }
    #endregion
}
