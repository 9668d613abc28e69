/*
 * Shows the setup choices held in the shared SetupInformationStore on a final review page, and
 * builds a navigation bar with Back and Install. Each display property reads
 * CurrentSetupInformation on every get and raises no change notification, so the values are the
 * store's values at binding time. Galley display profiles change two rows: the terminal row shows
 * the profile and the profit center row shows "-". The Back target and the Install action are both
 * fixed when the page is constructed. Back depends on the app-server flag and the profile type.
 * Install depends on how the selected version compares with the running program's file version.
 */
using System;
using System.Windows.Input;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities;
using SetupManager.Commands;
using SetupManager.Resources;
using SetupManager.Services;
using SetupManager.SetupWizard.Stores;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.SetupWizard.ViewModels {
    public class SetupSummaryViewModel : ViewModelBase {
        private readonly SetupInformationStore _setupInformationStore;
        private readonly NavigationStore _navigationStore;
        public NavigationBarViewModel NavigationBarViewModel { get; }

        /// <summary>
        /// Maps the profile type to a display name. Kiosk uses a literal, and any type not listed
        /// returns "Unknown".
        /// </summary>
        public string DeviceType {
            get {
                switch (_setupInformationStore.CurrentSetupInformation.ProfileType) {
                    case ProfileTypeDto.WtaTerminal:
                        return ResourceStrings.PosTerminal;
                    case ProfileTypeDto.InterfaceServer:
                        return ResourceStrings.InterfaceServer;
                    case ProfileTypeDto.Kiosk:
                        return "Kiosk";
                    case ProfileTypeDto.GalleyDisplay:
                        return ResourceStrings.GalleyDisplay;
                }
                return "Unknown";
            }
        }

        /// <summary>
        /// A null SelectedVersion or Profile yields a null string here, not the "-" that Terminal
        /// and ProfitCenter fall back to.
        /// </summary>
        public string Version => _setupInformationStore.CurrentSetupInformation.SelectedVersion?.ToString();

        public string Profile => _setupInformationStore.CurrentSetupInformation.Profile?.ToString();

        public string TerminalLabel { 
            get { 
                // Galley display profiles label this row with the galley text instead of the
                // terminal text.
                if (_setupInformationStore.CurrentSetupInformation.ProfileType == ProfileTypeDto.GalleyDisplay) return ResourceStrings.Galley;
                else return ResourceStrings.Terminal; 
            } 
        }

        public string Terminal {
            get {
                if (_setupInformationStore.CurrentSetupInformation.ProfileType == ProfileTypeDto.GalleyDisplay) {
                    // For galley displays, this row shows the profile in place of a terminal.
                    // Either value falls back to "-" when unset.
                    return _setupInformationStore.CurrentSetupInformation.Profile?.ToString() ?? "-";
                }
                else return _setupInformationStore.CurrentSetupInformation.Terminal?.ToString() ?? "-"; 
            }
        }

        public string ProfitCenterLabel { 
            get {
                // For galley displays, both the label and the value of the profit center row
                // become "-".
                if (_setupInformationStore.CurrentSetupInformation.ProfileType == ProfileTypeDto.GalleyDisplay) return "-";
                else return ResourceStrings.ProfitCenter;
            } 
        }

        public string ProfitCenter { 
            get {
                if (_setupInformationStore.CurrentSetupInformation.ProfileType == ProfileTypeDto.GalleyDisplay) {
                    return "-";
                }
                else return _setupInformationStore.CurrentSetupInformation.ProfitCenter?.ToString() ?? "-"; 
            } 
        }

        /// <summary>
        /// Casts ContextDetail to Context for the name and id. If ContextDetail is null, both parts
        /// are empty and the text is just " - ".
        /// </summary>
        public string Enterprise => $"{((Context)_setupInformationStore.CurrentSetupInformation.ContextDetail)?.EnterpriseName} - {((Context)_setupInformationStore.CurrentSetupInformation.ContextDetail)?.EnterpriseId}";

        public string Store => $"{((Context)_setupInformationStore.CurrentSetupInformation.ContextDetail)?.StoreName} - {((Context)_setupInformationStore.CurrentSetupInformation.ContextDetail)?.StoreId}";

        /// <summary>
        /// Read without the cast, so CdnUrl belongs to ContextDetail's declared type.
        /// </summary>
        public string CdnUrl => _setupInformationStore.CurrentSetupInformation.ContextDetail?.CdnUrl;

        /// <summary>
        /// Both commands are created once here, so they follow the store's state at the moment this
        /// page is built, not when a button is pressed.
        /// </summary>
        public SetupSummaryViewModel(SetupInformationStore setupInformationStore, NavigationStore navigationStore) {
            _setupInformationStore = setupInformationStore;
            _navigationStore = navigationStore;

            // Next is hidden, while Previous and Install are shown.
            NavigationBarViewModel = new NavigationBarViewModel {
                NavigationBarLabel = App.FileVersion.ToString(),
                IsNext = false,
                IsPrevious = true,
                IsInstall = true,
                NavigatePreviousCommand = CreateNavigatePreviousCommand(),
                InstallCommand = CreateInstallCommand(),
            };
        }

        /// <summary>
        /// An app-server run returns to context selection whatever the profile type. Otherwise,
        /// WtaTerminal returns to terminal selection and every other type returns to profile
        /// selection. Each NavigationService gets a factory, so a new view model is built on
        /// navigation.
        /// </summary>
        private ICommand CreateNavigatePreviousCommand() {
            if (_setupInformationStore.CurrentSetupInformation.IsRunningOnAppServer) {
                return new NavigateCommand(new NavigationService<ContextSelectionViewModel>(_navigationStore, () => new ContextSelectionViewModel(_setupInformationStore, _navigationStore)));
            }
            else if (_setupInformationStore.CurrentSetupInformation.ProfileType == ProfileTypeDto.WtaTerminal) {
                return new NavigateCommand(new NavigationService<TerminalSelectionViewModel>(_navigationStore, () => new TerminalSelectionViewModel(_setupInformationStore, _navigationStore)));
            }
            return new NavigateCommand(new NavigationService<ProfileSelectionViewModel>(_navigationStore, () => new ProfileSelectionViewModel(_setupInformationStore, _navigationStore)));
        }

        private ICommand CreateInstallCommand() {
            var version = _setupInformationStore.CurrentSetupInformation.SelectedVersion;
            if (version != App.FileVersion && version.CompareTo(SetupManagerBaseProcess.VersionWithSetupManagerMsiInClientZip) > 0) {
                App.UILogWarn($@"Setup Manager running in UI mode and found that our client version [{version}] is not the same as Setup Manager version [{App.FileVersion}].  Attempting to install correct Setup Manager program MSI.");

                // Receives the selected version, a default DeviceSetupState, and the store's
                // profile client and connect manager.
                var installSetupManagerProcess = new InstallToSepecificSetupManagerVersionProcess(version, new DeviceSetupState(), _setupInformationStore.CurrentSetupInformation.ProfileClient, _setupInformationStore.CurrentSetupInformation.ConnectManager, OperatingSystemUtility.Instance);
                var installSetupManagerViewModel = new NavigationService<SetupProcessViewModel>(_navigationStore, () => new SetupProcessViewModel(installSetupManagerProcess, null));

                return new NavigateCommand(installSetupManagerViewModel);
            }

            // Normal path: profile setup with InstallPayAgent switched on.
            var deviceSetupState = new DeviceSetupState() {
                InstallPayAgent = true
            };

            // Unlike the reinstall process above, this one also receives the store's
            // ProfileIniParser.
            var setupProfileProcess = new SetupManagerProcess(deviceSetupState, _setupInformationStore.CurrentSetupInformation.ProfileIniParser, _setupInformationStore.CurrentSetupInformation.ProfileClient, _setupInformationStore.CurrentSetupInformation.ConnectManager, OperatingSystemUtility.Instance, true);
            var viewModel = new NavigationService<SetupProcessViewModel>(_navigationStore, () => new SetupProcessViewModel(setupProfileProcess, null));

            return new NavigateCommand(viewModel);
        }
    }
}
