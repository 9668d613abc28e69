/*
 * Offers the available versions as sorted strings, stores the user's parsed choice in the shared
 * store, and preselects the version equal to the running program's file version. Next is enabled
 * only while a version is selected. Next runs GetProfilesCommand with a navigation to profile
 * selection. Previous goes to context selection for back-office logins and to the login page
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SetupManager.Commands;
using SetupManager.Resources;
using SetupManager.Services;
using SetupManager.SetupWizard.Commands;
using SetupManager.SetupWizard.Models;
using SetupManager.SetupWizard.Stores;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.SetupWizard.ViewModels {
    public class VersionSelectionViewModel : ViewModelBase {
        private readonly SetupInformationStore _setupInformationStore;
        private readonly NavigationStore _navigationStore;

        public NavigationBarViewModel NavigationBarViewModel { get; }

        public List<string> Versions {
            get {
                // Sorts by Version order before converting to strings, so 10.0 follows 9.2 even
                // though "10.0" sorts before "9.2" as text. A null list gives null.
                return _setupInformationStore.CurrentSetupInformation.Versions
                    ?.OrderBy(v => v)
                    .Select(v => v.ToString())
                    .ToList();
            }
        }

        public string SelectedVersion {
            get {
                return _setupInformationStore.CurrentSetupInformation.SelectedVersion?.ToString();
            }
            set {
                // Text that doesn't parse is ignored: the store, the notification and Next stay
                // unchanged.
                if (Version.TryParse(value, out Version version)) {
                    _setupInformationStore.CurrentSetupInformation.SelectedVersion = version;
                    OnPropertyChanged(nameof(SelectedVersion));
                    NextEnabled();
                }
                
            }
        }

        public MessageViewModel ErrorMessageViewModel { get; set; }
        public string ErrorMessage {
            set {
                ErrorMessageViewModel.Message = value;
            }
        }

        private void NextEnabled() {
            NavigationBarViewModel.IsNextEnabled = _setupInformationStore.CurrentSetupInformation.SelectedVersion != null;
        }

        public VersionSelectionViewModel(SetupInformationStore setupInformationStore, NavigationStore navigationStore) {
            _setupInformationStore = setupInformationStore;
            _navigationStore = navigationStore;


            // Replaces any earlier choice with the entry equal to the running file version, or
            // with null when none matches, which starts Next disabled. The Versions list must be
            // set here.
            Version selectedVersion = _setupInformationStore.CurrentSetupInformation.Versions
                .FirstOrDefault(v => v.CompareTo(App.FileVersion) == 0);
            _setupInformationStore.CurrentSetupInformation.SelectedVersion = selectedVersion;

            ErrorMessageViewModel = new MessageViewModel();

            // Built after SelectedVersion is assigned, because IsNextEnabled reads it.
            NavigationBarViewModel = new NavigationBarViewModel {
                NavigationBarLabel = App.FileVersion.ToString(),
                IsNext = true,
                IsNextEnabled = _setupInformationStore.CurrentSetupInformation.SelectedVersion != null,
                IsPrevious = true,
                NavigateNextCommand = CreateNavigateNextCommand(),
                NavigatePreviousCommand = CreateNavigatePreviousCommand()
            };
        }

        private ICommand CreateNavigateNextCommand() {
            return new GetProfilesCommand(this, _setupInformationStore, new NavigationService<ProfileSelectionViewModel>(_navigationStore, () => new ProfileSelectionViewModel(_setupInformationStore, _navigationStore)));
        }

        private ICommand CreateNavigatePreviousCommand() {
            // The Back target is chosen once, from the LoginType stored at construction.
            if (_setupInformationStore.CurrentSetupInformation.LoginType == ContextLoginType.BackOffice) {
                return new NavigateCommand(new NavigationService<ContextSelectionViewModel>(_navigationStore, () => new ContextSelectionViewModel(_setupInformationStore, _navigationStore)));
            }

            return new NavigateCommand(new NavigationService<LoginViewModel>(_navigationStore, () => new LoginViewModel(_setupInformationStore, _navigationStore)));
        }
    }
}
