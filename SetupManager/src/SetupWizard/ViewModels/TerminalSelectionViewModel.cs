/*
 * Lets the user pick a terminal from the list held in the shared store, and writes the choice back
 * into the store. Next is enabled only while a terminal is set. Next runs LoadTerminalCommand with
 * a navigation to the setup summary, and Previous returns to profile selection. Terminals are
 * matched by Id when read and by Name when written.
 */
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using SetupManager.Commands;
using SetupManager.Resources;
using SetupManager.Services;
using SetupManager.SetupWizard.Commands;
using SetupManager.SetupWizard.Stores;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.SetupWizard.ViewModels {
    public class TerminalSelectionViewModel : ViewModelBase {
        private readonly SetupInformationStore _setupInformationStore;
        private bool _isLoading;
        public NavigationBarViewModel NavigationBarViewModel { get; }
        /// <summary>
        /// Returns the store's list itself, with no change notification of its own.
        /// </summary>
        public List<TerminalDto> Terminals {
            get {
                return _setupInformationStore.CurrentSetupInformation.Terminals;
            }
        }

        public string SelectedTerminal {
            get {
                // Maps the stored terminal back to its name by Id, or null when none is stored or
                // no match is found.
                return _setupInformationStore.CurrentSetupInformation.Terminals.FirstOrDefault(t => t.Id == _setupInformationStore.CurrentSetupInformation.Terminal?.Id)?.Name;
            }
            set {
                // Looks up by Name: with duplicate names the first match wins, and an unknown name
                // sets Terminal to null, which disables Next.
                _setupInformationStore.CurrentSetupInformation.Terminal = _setupInformationStore.CurrentSetupInformation.Terminals.FirstOrDefault(t => t.Name == value);
                OnPropertyChanged("SelectedTerminal");
                EnableNext();
            }
        }

        public bool IsLoading {
            get {
                return _isLoading;
            }
            set {
                _isLoading = value;
                // Raises the notification so bound loading indicators update.
                OnPropertyChanged("IsLoading");
            }
        }

        public MessageViewModel ErrorMessageViewModel { get; set; }
        public string ErrorMessage {
            // Write-only; it forwards the text to ErrorMessageViewModel, which the constructor
            // creates.
            set {
                ErrorMessageViewModel.Message = value;
            }
        }

        public TerminalSelectionViewModel(SetupInformationStore setupInformationStore, NavigationStore navigationStore) {
            _setupInformationStore = setupInformationStore;

            ErrorMessageViewModel = new MessageViewModel();

            NavigationBarViewModel = new NavigationBarViewModel {
                NavigationBarLabel = App.FileVersion.ToString(),
                IsNext = true,
                IsNextEnabled = _setupInformationStore.CurrentSetupInformation.Terminal != null,
                IsPrevious = true,
                NavigatePreviousCommand = new NavigateCommand(new NavigationService<ProfileSelectionViewModel>(navigationStore, () => new ProfileSelectionViewModel(_setupInformationStore, navigationStore))),
                NavigateNextCommand = new LoadTerminalCommand(this, _setupInformationStore, new NavigationService<SetupSummaryViewModel>(navigationStore, () => new SetupSummaryViewModel(_setupInformationStore, navigationStore)))
            };
        }

        private void EnableNext() {
            NavigationBarViewModel.IsNextEnabled = _setupInformationStore.CurrentSetupInformation.Terminal != null;
        }
    }
}
