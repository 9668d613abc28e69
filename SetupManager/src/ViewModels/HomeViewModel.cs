/*
 * Backs the main menu, building every command once in its constructor. Each command that talks to
 * the server gets its own ProfileConfigurationClient made from the connect manager's web server,
 * SSL flag and credentials, and every screen switch goes through the shared NavigationStore.
 * Setup, upgrade and pay-update navigations create a new SetupProcessViewModel on each run but
 * reuse one process object built here. The hardware, change-profile and connection-settings
 * screens are built once and shown again each time. IsUpgradeAvailable, AllowPayUpgrades and
 * CanChangeProfile are computed on every read and raise no change notifications.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Commands;
using SetupManager.Resources;
using SetupManager.Stores;
using SetupManager.Services;
using SetupManager.SetupWizard.Stores;
using SetupManager.SetupWizard.ViewModels;

namespace SetupManager.ViewModels
{
    public class HomeViewModel : ViewModelBase
    {
        private IClientConnectManager _connectManager;
        private readonly NavigationStore _navigationStore;
        /// <summary>
        /// May be null, in which case IsUpgradeAvailable is false and UpgradeCommand stays null.
        /// </summary>
        private readonly ClientDownloadManifest _clientManifest;

        /// <summary>
        /// Chosen in the constructor from the ini profile type.
        /// </summary>
        public string LaunchSetupManagerLabel { get; set; }

        public ICommand LaunchTerminalCommand { get; }

        public ICommand ChangeProfileCommand { get; }

        public ICommand ChangeConnectionSettingsCommand { get; }

        public ICommand ReconfigureClientCommand { get; }

        public ICommand MinimizeCommand { get; }

        public ICommand ExitCommand { get; }

        public ICommand ViewHardwareProfileCommand { get; }

        public ICommand UploadDiagnosticsCommand { get; }

        public ICommand UpgradeCommand { get; }

        public ICommand RunSetupManagerCommand { get; }

        /// <summary>
        /// Runs the device setup with the pay agent update; offered while upgrades are allowed.
        /// </summary>
        public ICommand UpdatePayCommand { get; }

        public bool IsUpgradeAvailable
        {
            get
            {
                if (_clientManifest == null) return false;
                return !_connectManager.PreventUpgrade && _clientManifest.ClientDownloadZip.Version != App.FileVersion.ToString();
            }
        }

        /// <summary>
        /// Unlike IsUpgradeAvailable, this ignores the manifest and checks only the PreventUpgrade
        /// flag.
        /// </summary>
        public bool AllowPayUpgrades => !_connectManager.PreventUpgrade;

        /// <summary>
        /// False when OperatingSystemUtility reports a POS application server.
        /// </summary>
        public bool CanChangeProfile => !OperatingSystemUtility.Instance.IsPosApplicatonServer;

        public string ClientVersion => App.FileVersion.ToString();

        public HomeViewModel(NavigationStore navigationStore, IClientConnectManager connectManager, 
            ClientDownloadManifest clientManifest)
        {
            // Fields are assigned first because the Create methods below read _connectManager,
            // _navigationStore and _clientManifest.
            _connectManager = connectManager;
            _navigationStore = navigationStore;
            _clientManifest = clientManifest;
            ExitCommand = new ShutdownCommand();
            MinimizeCommand = new MinimizeCommand();
            RunSetupManagerCommand = CreateRunSetupManagerCommand();
            ReconfigureClientCommand = CreateReconfigureClientCommand();
            // Null when there is no manifest.
            UpgradeCommand = CreateUpgradeClientCommand();
            LaunchTerminalCommand = CreateLaunchTerminalCommand();
            ViewHardwareProfileCommand = CreateViewHardwareProfileCommand();
            UploadDiagnosticsCommand = new UploadDiagnosticsCommand();
            // A Terminal profile gets the POS terminal launch label; every other profile type,
            // including InterfaceServer, gets the Setup Manager label.
            var profileIniParser = new ProfileIniFileParser();
            if (profileIniParser.ProfileSetupType == ProfileType.Terminal)
                LaunchSetupManagerLabel = ResourceStrings.LaunchPosTerminal;
            else
                LaunchSetupManagerLabel = ResourceStrings.LaunchSetupManager;

            // Built after the other commands; CreateChangeProfileCommand and
            // CreateChangeConnectionSettingsCommand pass this instance to screens that navigate
            // back to it.
            ChangeProfileCommand = CreateChangeProfileCommand();
            ChangeConnectionSettingsCommand = CreateChangeConnectionSettingsCommand();
            UpdatePayCommand = CreateUpdateGalnolioPayCommand();
        }

        private ICommand CreateViewHardwareProfileCommand()
        {
            // Built once, so later visits show the same summary object, with whatever Items and
            // IsLoading values it last had.
            var hardwareSummaryViewModel = new HardwareSummaryViewModel(this, _navigationStore);

            return new ViewHardwareProfileCommand(hardwareSummaryViewModel, _navigationStore);
        }

        private ICommand CreateChangeProfileCommand()
        {
            var profileConfigurationClient = new ProfileConfigurationClient(
                _connectManager.WebServer,
                _connectManager.WebServerUseSsl,
                _connectManager.CredentialA,
                _connectManager.CredentialB);

            // A process that also launches the POS terminal when it completes, used by the
            // change-profile command.
            var setupManagerProcess = new SetupManagerProcess(new DeviceSetupState(),
                new ProfileIniFileParser(),
                profileConfigurationClient,
                _connectManager,
                OperatingSystemUtility.Instance, 
                forceLaunchPosTerminal: true);

            // The change-profile screen is created once here and builds its own second client with
            // the same settings; this command gets the first client.
            return new ChangeProfileCommand(new ChangeProfileViewModel(this, _navigationStore, _connectManager),
                _navigationStore,
                setupManagerProcess,
                profileConfigurationClient);
        }

        private ICommand CreateUpgradeClientCommand()
        {
            // Without a manifest there is no target version, so no upgrade command is created.
            if (_clientManifest == null) return null;

            var upgradeProcess = new UpgradeDeviceProcess(new DeviceSetupState(),
                new ProfileIniFileParser(),
                new ProfileConfigurationClient(
                    _connectManager.WebServer,
                    _connectManager.WebServerUseSsl,
                    _connectManager.CredentialA,
                    _connectManager.CredentialB),
                _connectManager,
                OperatingSystemUtility.Instance);
           
            // Every navigation builds a new SetupProcessViewModel, but all of them wrap the one
            // upgradeProcess created above.
            var navigationService =
                new NavigationService<SetupProcessViewModel>(_navigationStore,
                    () => new SetupProcessViewModel(upgradeProcess, null));

            // The target version is read from the manifest now, at construction, and passed to the
            // command.
            return new UpgradeClientCommand(_clientManifest.ClientDownloadZip.Version, navigationService);
        }

        private ICommand CreateReconfigureClientCommand()
        {
            // The delete-files process is created at construction along with its own client,
            // before the user picks reconfigure.
            var deleteClientFilesProcess = new DeleteClientFilesProcess(new ProfileConfigurationClient(
                _connectManager.WebServer,
                _connectManager.WebServerUseSsl,
                _connectManager.CredentialA,
                _connectManager.CredentialB),
                _connectManager, 
                OperatingSystemUtility.Instance);

            var reconfigureClientNavigationService =
                new NavigationService<LoginViewModel>(_navigationStore,
                    () => new LoginViewModel(new SetupInformationStore(), _navigationStore));

            return new ReconfigureClientCommand(_navigationStore, deleteClientFilesProcess, reconfigureClientNavigationService);
        }

        private ICommand CreateLaunchTerminalCommand()
        {
            var profileIniParser = new ProfileIniFileParser();
            // These log lines are written while the constructor builds the command, not when the
            // user runs it; profile types other than the two listed write nothing.
            switch (profileIniParser.ProfileSetupType)
            {
                case ProfileType.Terminal:
                    App.UILogInfo("User selected to launch POS terminal.");
                    break;
                case ProfileType.InterfaceServer:
                    App.UILogInfo("User selected to run Setup Manager process on interface server.");
                    break;
                default:
                    break;
            }

            var profileConfigurationClient = new ProfileConfigurationClient(
                _connectManager.WebServer,
                _connectManager.WebServerUseSsl,
                _connectManager.CredentialA,
                _connectManager.CredentialB);

            // Built the same way as the run-setup command, including forceLaunchPosTerminal, and it
            // reuses one process across navigations.
            var setupManagerProcess = new SetupManagerProcess(new DeviceSetupState()
                , new ProfileIniFileParser(), 
                profileConfigurationClient,
                _connectManager, 
                OperatingSystemUtility.Instance, 
                forceLaunchPosTerminal: true);

            // A new SetupProcessViewModel per navigation, all sharing the setupManagerProcess
            // built above.
            var navigationService =
                new NavigationService<SetupProcessViewModel>(_navigationStore,
                    () => new SetupProcessViewModel(setupManagerProcess, null));

            return new NavigateCommand(navigationService);
        }

        private ICommand CreateUpdateGalnolioPayCommand()
        {
            // Logged once at construction time, not on each use of the command.
            App.UILogInfo("User selected update Welnotra Pay component.");

            var profileConfigurationClient = new ProfileConfigurationClient(
                _connectManager.WebServer,
                _connectManager.WebServerUseSsl,
                _connectManager.CredentialA,
                _connectManager.CredentialB);

            // The only difference from the run-setup process is InstallPayAgent = true on the
            // device setup state.
            var setupManagerProcess = new SetupManagerProcess(new DeviceSetupState() {InstallPayAgent = true}
                , new ProfileIniFileParser(),
                profileConfigurationClient,
                _connectManager,
                OperatingSystemUtility.Instance,
                forceLaunchPosTerminal: true);

            var navigationService =
                new NavigationService<SetupProcessViewModel>(_navigationStore,
                    () => new SetupProcessViewModel(setupManagerProcess, null));

            return new NavigateCommand(navigationService);
        }

        /// <summary>
        /// Builds the command behind RunSetupManagerCommand, with a process that also forces the
        /// POS terminal launch.
        /// </summary>
        private ICommand CreateRunSetupManagerCommand()
        {
            var profileConfigurationClient = new ProfileConfigurationClient(
                _connectManager.WebServer,
                _connectManager.WebServerUseSsl,
                _connectManager.CredentialA,
                _connectManager.CredentialB);
            var setupProcess = new SetupManagerProcess(
                new DeviceSetupState(),
                new ProfileIniFileParser(),
                profileConfigurationClient,
                _connectManager,
                OperatingSystemUtility.Instance,
                forceLaunchPosTerminal: true);

            var navigationService =
                new NavigationService<SetupProcessViewModel>(_navigationStore,
                    () => new SetupProcessViewModel(setupProcess, null));

            return new NavigateCommand(navigationService);
        }

        private ICommand CreateChangeConnectionSettingsCommand()
        {
            // Built once and passed this instance, so the settings screen can navigate back to the
            // same home object.
            var connectionSettingsViewModel = new ConnectionSettingsViewModel(this, _navigationStore, _connectManager);


            return new ConnectionSettingsCommand(connectionSettingsViewModel, _navigationStore);
        }
    }

}
