/*
 * Starts the setup application and picks one run path from the command line: launch the terminal,
 * quiet command mode, passive progress view, or the interactive UI. OnStartup first allows only
 * one running copy, sets up logging and parses options. It then checks the profile file and the
 * stored connection settings, which fill the static parser and configuration client that the setup
 * processes receive. Outside quiet mode a loading screen probes the server for the download
 * manifest and an offline flag; offline leads to a prompt. Views are swapped through one
 * navigation store, and the app ends only on explicit Shutdown calls.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows;
using CommandLine;
using DalveRio.Internationalization;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using log4net;
using log4net.Config;
using Microsoft.Win32;
using Newtonsoft.Json;
using SetupManager.Resources;
using SetupManager.SetupWizard.Stores;
using SetupManager.SetupWizard.ViewModels;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager
{
    public partial class App
    {
        #region Variables

        /// <summary>
        /// Fixed location of the profile file; its existence and a PROFILE_ID of 0 or more form the
        /// first startup prerequisite.
        /// </summary>
        private const string ProfileIniPath = @"C:\Windows\profile.ini";
        private static readonly ILog Log = LogManager.GetLogger(typeof(App));
        /// <summary>
        /// Single shared instance holding the stored credentials, server addresses and version
        /// values; it is passed to the loading screen and to the setup processes and view models
        /// built here.
        /// </summary>
        private static readonly ConnectManager ConnectManager = new ConnectManager();
        /// <summary>
        /// Both static fields start null and are set only by VerifyProfileIniExists and
        /// VerifyAndUpdateConnectManagerInformation; later uses depend on the matching check having
        /// returned true.
        /// </summary>
        private static ProfileIniFileParser _profileParser;
        private static IProfileConfigurationClient _profileConfigurationClient;
        /// <summary>
        /// Set from the loading screen; it stays null in quiet mode or when the prerequisite checks
        /// fail, because the loading screen does not run then.
        /// </summary>
        private ClientDownloadManifest _latestClientManifest;
        /// <summary>
        /// Holds the current view model; each MainWindow built here gets a MainViewModel over this
        /// same store, so navigation changes what the window shows.
        /// </summary>
        private readonly NavigationStore _navigationStore;

        #endregion

        #region Properties

        public static Version FileVersion { get; }

        #endregion

        #region Constructors

        public App()
        {
            _navigationStore = new NavigationStore();
            // With explicit shutdown, closing the loading screen dialog, which can be the only
            // open window, does not end the application; the app exits only through Shutdown
            // calls, including the one in MainWindow's Closed handler.
            ShutdownMode = ShutdownMode.OnExplicitShutdown;
        }

        static App()
        {
            // The version comes from the executable's file version resource, not its assembly
            // version, and is later compared as text with the manifest's client version.
            var assembly = Assembly.GetExecutingAssembly();
            var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            FileVersion = Version.Parse(fileVersionInfo.FileVersion);
        }

        #endregion

        #region Event Handling

        protected override void OnStartup(StartupEventArgs e)
        {
            //only allow 1 instance of client setup, prevent multi-click execution
            var thisProcess = Process.GetCurrentProcess().ProcessName;
            // Counts every process with this process's name, itself included, so a count above one
            // means another copy is running; it exits with code 1 before logging is set up, so
            // nothing is logged.
            var count = Process.GetProcesses().Count(p => p.ProcessName == thisProcess);
            if (count > 1)
            {
                Shutdown(1);
                return;
            }

            // The OR adds TLS 1.2 to the protocols already enabled instead of replacing them.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            base.OnStartup(e);

            InitLogging();

            var options = new Options();

            // With no arguments every option keeps its default false value, which selects the
            // interactive UI path.
            if (e?.Args != null && e.Args.Length > 0)
            {
                try
                {
                    Parser.Default.ParseArguments(e.Args, options);
                }
                catch(Exception ex)
                {
                    // Only an exception thrown by parsing ends the app here, with exit code 0; the
                    // parser's return value is not checked.
                    Log.Warn("Arguments were specified but were not able to parse.  Arguments: " + string.Join(" ", e.Args), ex);
                    Current.Shutdown(0);
                    return;
                }
            }

            // Built before the mode is known and handed to whichever process runs; IsOffline and
            // the quiet or passive flags are filled in further down.
            var deviceSetupState = new DeviceSetupState
            {
                InstallPayAgent = options.DoPelreToPayInstall,
                RequiresReboot = options.DoReboot
            };

            Log.Info($@"Command options: {JsonConvert.SerializeObject(options)}");

            if (options.LaunchTerminal)
            {
                // The terminal launch skips the Connect settings and server checks; the profile is
                // read only for its delay. The application exits straight after starting the
                // terminal.
                if (VerifyProfileIniExists())
                    DoProfileAppDelay();
                Log.Info(@"Setup Manager application starting to Launch PTA");
                var task = new LaunchTerminalProcessTask(OperatingSystemUtility.Instance);
                task.ProcessTask();

                //exit after launching terminal
                Current.Shutdown();
            }
            else
            {
                // Quiet takes precedence over passive when both are given, both in this log line
                // and in the branch choice below.
                if (options.IsQuietMode)
                    Log.Info(@"Setup Manager application starting in: Quiet Mode");
                else if (options.IsPassive)
                    Log.Info(@"Setup Manager application starting in: Passive Mode");
                else
                    Log.Info(@"Setup Manager application starting in: Interactive UI Mode");

                if (options.DoUpgrade)
                    Log.Info(@"Setup Manager will force device upgrade.");

                // The flag is reused to mean both checks passed: first the profile file, then the
                // connection settings, which are only checked when the profile is valid.
                var verifiedProfileExists = VerifyProfileIniExists();
                if (verifiedProfileExists)
                {
                    //only do app delay on launch if needed
                    if (options.IsPassive || options.IsQuietMode)
                        DoProfileAppDelay();
                    // On success this also creates _profileConfigurationClient, which the loading
                    // screen needs next.
                    verifiedProfileExists = VerifyAndUpdateConnectManagerInformation();
                }

                if (verifiedProfileExists)
                    Log.Info(@"Minimum requirements are met.  Proceeding with setup manager process.");
                else
                    Log.Warn(@"Minimum requirements are not met!");
                if (verifiedProfileExists)
                {
                    // Quiet mode never shows the loading screen, so it keeps this false and never
                    // takes the offline path.
                    var isOfflineDuringLoadingScreen = false;
                    if (!options.IsQuietMode)
                    {
                        var waitForm = new LoadingScreen(ConnectManager, _profileConfigurationClient);
                        Dispatcher.Invoke(() =>
                        {
                            // ShowDialog blocks until the loading screen closes itself after its
                            // server check, so the manifest and offline flag read next are final.
                            waitForm.ShowDialog();
                        });
                        _latestClientManifest = waitForm.ClientManifest;
                        isOfflineDuringLoadingScreen = waitForm.IsOffline;
                    }
                    deviceSetupState.IsOffline = isOfflineDuringLoadingScreen;
                    if (deviceSetupState.IsOffline)
                    {
                        Log.Info(@"Setup Manager is offline from server.  Going to offline mode.");
                        // The offline handler builds and shows its own window, so returning here
                        // skips every mode branch below.
                        SetupManagerOfflineProcess(deviceSetupState);
                        return;
                    }
                }

                if (options.IsQuietMode)
                {
                    //ignore other options if we cannot support setup manager in quiet mode
                    if (verifiedProfileExists)
                    {
                        deviceSetupState.IsQuietMode = true;
                        SetupManagerBaseProcess process;
                        if (options.DoUpgrade)
                            process = new UpgradeDeviceProcess(deviceSetupState, _profileParser,
                                _profileConfigurationClient, ConnectManager, OperatingSystemUtility.Instance);
                        else
                            process = new SetupManagerProcess(deviceSetupState, _profileParser,
                                _profileConfigurationClient, ConnectManager, OperatingSystemUtility.Instance, false);
                        // In quiet mode the chosen process is run through CommandModeProcess
                        // instead of a view model, and no window is created.
                        var commandMode = new CommandModeProcess(_profileParser);
                        commandMode.Execute(process);

                        // The reboot is requested here only in quiet mode, after Execute returns;
                        // the option also reaches every mode through
                        // deviceSetupState.RequiresReboot.
                        if (options.DoReboot)
                            OperatingSystemUtility.InitiateSystemShutdown(60,
                                @"DalveRio Setup Manager rebooting device.");
                    }
                    else
                    {
                        Log.Error($@"Cannot run Setup Manager in quiet mode when required configuration is missing.  Run Setup Manager in user active mode to fix problem.  Profile.ini and TWS Credntials ");
                    }

                    // Ends the app whether or not the process ran, since quiet mode has no window
                    // to keep it alive.
                    Current.Shutdown();
                }
                else if (options.IsPassive)
                {
                    if (verifiedProfileExists)
                    {
                        // Passive mode is set only for a nonzero profile ID; with profile 0 the
                        // process gets IsPassiveMode false even though the passive switch was
                        // given.
                        deviceSetupState.IsPassiveMode = _profileParser.ProfileId != 0;
                        SetupManagerBaseProcess process;
                        if (options.DoUpgrade)
                            process = new UpgradeDeviceProcess(deviceSetupState, _profileParser,
                                _profileConfigurationClient, ConnectManager, OperatingSystemUtility.Instance);
                        else
                            process = new SetupManagerProcess(deviceSetupState, _profileParser,
                                _profileConfigurationClient, ConnectManager, OperatingSystemUtility.Instance, false);

                        // The progress view model drives the process; nothing is visible until
                        // MainWindow.Show after this branch.
                        _navigationStore.CurrentViewModel = new SetupProcessViewModel(process);

                        MainWindow = new MainWindow()
                        {
                            DataContext = new MainViewModel(_navigationStore)
                        };
                    }
                    else
                    {
                        Log.Warn(@"Minimum required device settings were not met.  Switching to interactive UI to allow user to fix problem.");

                        // Failed prerequisites fall back to the login view so a user can enter the
                        // missing settings.
                        _navigationStore.CurrentViewModel = new LoginViewModel(new SetupInformationStore(), _navigationStore);
                        MainWindow = new MainWindow()
                        {
                            DataContext = new MainViewModel(_navigationStore)
                        };
                    }

                    MainWindow.Show();

                }
                else //active ui, default behavior
                {
                    // Any exception below lands in the catch and shows the login screen, for
                    // example reading the manifest version on an app server when the checks failed
                    // and the loading screen left the manifest null.
                    try
                    {
                        //if app server is out of date do forced upgrade process
                        if (OperatingSystemUtility.Instance.IsPosApplicatonServer && _latestClientManifest.ClientDownloadZip.Version != FileVersion.ToString())
                        {
                            Log.Warn($@"Setup Manager running on POS app server.  App server is not on latest version, [{FileVersion}/{_latestClientManifest.ClientDownloadZip.Version}].  Forcing upgrade.");

                            //go to upgrade process
                            deviceSetupState.IsPassiveMode = true;
                            // The forced upgrade runs with IsPassiveMode true regardless of the
                            // profile ID.
                            var process = new UpgradeDeviceProcess(deviceSetupState, _profileParser,
                                _profileConfigurationClient, ConnectManager, OperatingSystemUtility.Instance);

                            _navigationStore.CurrentViewModel = new SetupProcessViewModel(process);
                            MainWindow = new MainWindow()
                            {
                                DataContext = new MainViewModel(_navigationStore)
                            };
                        }
                        else
                        {
                            if (verifiedProfileExists)
                            {
                                _navigationStore.CurrentViewModel = new HomeViewModel(_navigationStore, ConnectManager, _latestClientManifest);

                                MainWindow = new MainWindow()
                                {
                                    DataContext = new MainViewModel(_navigationStore)
                                };
                            }
                            else
                            {
                                _navigationStore.CurrentViewModel = new LoginViewModel(new SetupInformationStore(), _navigationStore);
                                MainWindow = new MainWindow()
                                {
                                    DataContext = new MainViewModel(_navigationStore)
                                };
                            }
                        }
                    }
                    catch(Exception)
                    {
                        Log.Info(@"Displaying Login screen.");
                        _navigationStore.CurrentViewModel = new LoginViewModel(new SetupInformationStore(), _navigationStore);
                        MainWindow = new MainWindow()
                        {
                            DataContext = new MainViewModel(_navigationStore)
                        };
                    }

                    // Shows whichever window the try or the catch built.
                    MainWindow.Show();
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each step has its own try, so a failure while configuring logging does not stop the text
        /// provider from being initialized.
        /// </summary>
        private void InitLogging()
        {
            //initialize logging
            try
            {
                // A missing or empty DalveRioPath is written to the registry before log4net is
                // configured. Any failure in this block is swallowed, so logging may stay
                // unconfigured.
                if (!(OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") is string
                    dalveRioPath) || string.IsNullOrEmpty(dalveRioPath))
                {
                    dalveRioPath = @"C:\DalveRio";
                    OperatingSystemUtility.Instance.SetDalveRioRegistryKeyValue(
                        "DalveRioPath", dalveRioPath, RegistryValueKind.String);
                }

                // Loads log4net settings from the application configuration file.
                XmlConfigurator.Configure();
                Log.Info($@">>> Starting Setup Manager [{FileVersion}] application <<<");
                Log.Info($@"Running with culture {CultureInfo.CurrentCulture.Name}");
            }
            catch
            {
                //ignored
            }

            //initialize intlText provider
            try
            {
                Log.Info(@"Initilization intl text provider.");
                // A failure here is only logged and startup continues, so localized text may be
                // unavailable later.
                LanguageProvider.Init(false);
            }
            catch (Exception ex)
            {
                Log.Error(@"Failed to initialize intl text provider.", ex);
            }
        }

        /// <summary>
        /// Handles a failed server check outside quiet mode by asking the user; both answers end
        /// with the main window shown, and OnStartup returns right after this call.
        /// </summary>
        private void SetupManagerOfflineProcess(DeviceSetupState deviceSetupState)
        {
            var result = MessageBox.Show("Unable to connect to POS system.\n\nContinue running POS Terminal application?\n\nYes will launch POS Terminal, no will launch Setup Manager UI.", ResourceStrings.SetupManager, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if(result == MessageBoxResult.Yes)
            {
                // Yes runs the normal setup process with IsOffline set in deviceSetupState, shown
                // through the progress view.
                var setupManagerProcess = new SetupManagerProcess(deviceSetupState, _profileParser, _profileConfigurationClient, ConnectManager, OperatingSystemUtility.Instance, false);
                _navigationStore.CurrentViewModel = new SetupProcessViewModel(setupManagerProcess);
                MainWindow = new MainWindow()
                {
                    DataContext = new MainViewModel(_navigationStore)
                };
            }
            else
            {
                try
                {
                    // The manifest can be set here even when offline, because the loading screen
                    // assigns it before the API version call that may fail; it is null when the
                    // download itself failed.
                    _navigationStore.CurrentViewModel = new HomeViewModel(_navigationStore, ConnectManager, _latestClientManifest);                    

                    MainWindow = new MainWindow()
                    {
                        DataContext = new MainViewModel(_navigationStore)
                    };
                }
                catch(Exception)
                {
                    Log.Info(@"SetupManagerOfflineProcess. Unable to navigate to Home screen. Displaying Login screen.");
                    _navigationStore.CurrentViewModel = new LoginViewModel(new SetupInformationStore(), _navigationStore);
                    MainWindow = new MainWindow()
                    {
                        DataContext = new MainViewModel(_navigationStore)
                    };
                }
            }
            MainWindow.Show();
        }

        /// <summary>
        /// Returns true only when the file exists and PROFILE_ID parses as an integer of 0 or more;
        /// a missing or non-numeric value throws in int.Parse and is logged, giving false.
        /// </summary>
        private bool VerifyProfileIniExists()
        {
            try
            {
                if (!File.Exists(ProfileIniPath))
                {
                    Log.Warn($@"Device is missing file [{ProfileIniPath}].");
                    return false;
                }
                Log.Info($@"Found profile.ini [{ProfileIniPath}] for minimum startup prerequisites.");
                // Stored in the static field before the ID check, so it stays set even when a
                // negative ID returns false; DoProfileAppDelay and the setup processes read values
                // through it.
                _profileParser = new ProfileIniFileParser();
                var profileId = int.Parse(_profileParser.GetValue("SETTINGS", "PROFILE_ID"));
                return profileId >= 0;
            }
            catch (Exception ex)
            {
                Log.Error($@"Failed to verify valid profile [{ProfileIniPath}].", ex);
            }

            return false;
        }

        /// <summary>
        /// Second prerequisite; on success it creates the configuration client used by the loading
        /// screen and processes, so it must run after the profile check and before the loading
        /// screen.
        /// </summary>
        private bool VerifyAndUpdateConnectManagerInformation()
        {
            // A blank current version is seeded with this executable's version; on an app server
            // the current version is always overwritten and the previous version cleared.
            if (string.IsNullOrWhiteSpace(ConnectManager.CurrentVersion))
                ConnectManager.CurrentVersion = FileVersion.ToString();
            if (OperatingSystemUtility.Instance.IsPosApplicatonServer)
            {
                ConnectManager.CurrentVersion = FileVersion.ToString();
                ConnectManager.PreviousVersion = string.Empty;
            }

            try
            {
                var credentialA = ConnectManager.CredentialA;
                var credentialB = ConnectManager.CredentialB;
                var server = ConnectManager.Server;
                var webServer = ConnectManager.WebServer;

                // All four values must be non-empty; any missing one returns false and leaves the
                // client unset.
                if (string.IsNullOrEmpty(credentialA)
                    || string.IsNullOrEmpty(credentialB)
                    || string.IsNullOrEmpty(server)
                    || string.IsNullOrEmpty(webServer))
                {
                    Log.Warn(@"One of the following Connect settings is missing or not configured correctly: TWS username, TWS password, POS web server, or current version value.");
                    return false;
                }

                Log.Info(@"The following TWS settings have been verified: TWS username, TWS password, and POS web server.");

                //register profile configuration client
                _profileConfigurationClient =
                    new ProfileConfigurationClient(webServer, ConnectManager.WebServerUseSsl, credentialA, credentialB);
                // True only after the client is built; exceptions from reading the settings or
                // creating the client are logged and give false.
                return true;
            }
            catch (Exception e)
            {
                Log.Error("Failed to verify and register device.", e);
            }

            return false;
        }

        /// <summary>
        /// Waits DelayApplication seconds on the startup thread, so no window appears meanwhile.
        /// PROFILE_ID is parsed again with int.Parse, so callers run this only after
        /// VerifyProfileIniExists returned true.
        /// </summary>
        private void DoProfileAppDelay()
        {
            var profileId = int.Parse(_profileParser.GetValue("SETTINGS", "PROFILE_ID"));

            // Cap example: a delay of 150 with profile 5 waits 99 seconds (99000 ms); with profile
            // 0 it waits the full 150, and anything above 999 is cut to 999.
            var maxDelayValue = 99;
            if (profileId == 0)
                maxDelayValue = 999;

            // A missing, non-numeric, zero or negative delay means no wait at all.
            if (int.TryParse(_profileParser.GetValue("SETTINGS", "DelayApplication"), out var delayTime) && delayTime > 0)
            {
                if (delayTime > maxDelayValue)
                    delayTime = maxDelayValue;
                Log.Info($@"Application delay is set to [{delayTime}] seconds.  Waiting before setup manager process starts...");
                System.Threading.Thread.Sleep(delayTime * 1000);
            }
        }

        #endregion Private Methods

        #region Static Methods

        /// <summary>
        /// Static helpers that prefix messages with "UI Mode: " so they stand apart in the shared
        /// log; they can be called without an App instance.
        /// </summary>
        public static void UILogInfo(string message)
        {
            Log.Info($@"UI Mode: {message}");
        }

        public static void UILogWarn(string message)
        {
            Log.Warn($@"UI Mode: {message}");
        }

        /// <summary>
        /// The exception is passed to log4net only when one is given.
        /// </summary>
        public static void UILogError(string message, Exception x = null)
        {
            if (x == null)
                Log.Error($@"UI Mode: {message}");
            else
                Log.Error($@"UI Mode: {message}", x);
        }

        #endregion
    }
}
