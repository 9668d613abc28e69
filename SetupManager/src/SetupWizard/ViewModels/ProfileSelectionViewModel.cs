/*
 * Lets the user pick a profile type, then one profile of that type from the list already held in
 * SetupInformation.Profiles. Choosing a type refills the observable Profiles collection and drops
 * a stored Profile of another type. The chosen profile and type are written into the shared
 * SetupInformation. Next always runs a LoadProfileAsyncCommand and is enabled only while a Profile
 * is set; Previous returns to version selection.
 */
namespace SetupManager.SetupWizard.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
    using Microsoft.Win32;
    using SetupManager.Commands;
    using SetupManager.Resources;
    using SetupManager.Services;
    using SetupManager.SetupWizard.Commands;
    using SetupManager.SetupWizard.Stores;
    using SetupManager.Stores;
    using SetupManager.ViewModels;

    /// <summary>
    /// Pairs a profile type with its display text; ToString returns the text, so a list control
    /// without a template shows the name.
    /// </summary>
    public class ProfileTypeListItem
    {
        public ProfileTypeListItem(ProfileTypeDto type, string name)
        {
            Type = type;
            Name = name;
        }

        public ProfileTypeDto Type { get; }
        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class ProfileSelectionViewModel : ViewModelBase
    {
        private readonly SetupInformationStore _setupInformationStore;
        private readonly NavigationStore _navigationStore;
        private readonly ProfileDto _galleyProfile = new ProfileDto { Id = 0, Name = ResourceStrings.GalleyDisplay, Type = ProfileTypeDto.GalleyDisplay };
        /// <summary>
        /// A single instance kept for the page's lifetime; SelectedProfileType reinstalls it as
        /// Next each time the type changes.
        /// </summary>
        private readonly ICommand _ptaAndIntefaceServerNextCommand;
        private ProfileTypeListItem _selectedProfileType;

        public ProfileSelectionViewModel(SetupInformationStore setupInformationStore, NavigationStore navigationStore)
        {
            _setupInformationStore = setupInformationStore;
            _navigationStore = navigationStore;
            ErrorMessageViewModel = new MessageViewModel();

            ProfileTypes = new ObservableCollection<ProfileTypeListItem>
            {
                new ProfileTypeListItem(ProfileTypeDto.WtaTerminal, ResourceStrings.Terminal),
                new ProfileTypeListItem(ProfileTypeDto.InterfaceServer, ResourceStrings.InterfaceServer),
                new ProfileTypeListItem(ProfileTypeDto.GalleyDisplay, ResourceStrings.GalleyDisplay)
            };

            _ptaAndIntefaceServerNextCommand = new LoadProfileAsyncCommand(this, _navigationStore, _setupInformationStore);

            NavigationBarViewModel = new NavigationBarViewModel
            {
                NavigationBarLabel = App.FileVersion.ToString(),
                IsNext = true,
                IsNextEnabled =  (_setupInformationStore.CurrentSetupInformation.Profile != null),
                IsPrevious = true,
                NavigatePreviousCommand = new NavigateCommand(new NavigationService<VersionSelectionViewModel>(navigationStore, () => new VersionSelectionViewModel(_setupInformationStore, navigationStore))),
                NavigateNextCommand = _ptaAndIntefaceServerNextCommand
            };

            // Runs last because the setter uses NavigationBarViewModel and Profiles. It selects
            // the terminal type first and fills the list, which requires SetupInformation.Profiles
            // to be non-null.
            SelectedProfileType = ProfileTypes.First();
        }

        public NavigationBarViewModel NavigationBarViewModel { get; }

        public string SelectedProfile
        {
            // Maps the stored Profile back to a name by Id within Profiles; returns null when no
            // profile is set or its Id is not in the list.
            get => _setupInformationStore.CurrentSetupInformation.Profiles.FirstOrDefault(t => t.Id == _setupInformationStore.CurrentSetupInformation.Profile?.Id)?.Name;
            set
            {
                // The lookup is by name across all types and takes the first match; an unknown
                // name stores null, which disables Next.
                _setupInformationStore.CurrentSetupInformation.Profile = _setupInformationStore.CurrentSetupInformation.Profiles.FirstOrDefault(t => t.Name == value);
                OnPropertyChanged(nameof(SelectedProfile));
                EnableNext();
            }
        }

        public ProfileTypeDto ProfileType
        {
            get => _setupInformationStore.CurrentSetupInformation.ProfileType;
            set
            {
                // Returns early on an unchanged value, so a no-op set raises no notifications.
                if (value == _setupInformationStore.CurrentSetupInformation.ProfileType) return;
                _setupInformationStore.CurrentSetupInformation.ProfileType = value;

                OnPropertyChanged(nameof(ProfileType));
                OnPropertyChanged(nameof(Profiles));
            }
        }

        public ObservableCollection<ProfileTypeListItem> ProfileTypes { get; }

        public ObservableCollection<ProfileDto> Profiles { get; } = new ObservableCollection<ProfileDto>();

        public ProfileTypeListItem SelectedProfileType
        {
            get => _selectedProfileType;
            set
            {
                _setupInformationStore.CurrentSetupInformation.ProfileType = value.Type;

                ProfilesVisible = true;
                NavigationBarViewModel.NavigateNextCommand = _ptaAndIntefaceServerNextCommand;

                Profiles.Clear();
 
                // Only profiles of the chosen type are listed. A previously chosen Profile of
                // another type is cleared, so Next stays disabled until a matching one is picked.
                foreach (ProfileDto profile in _setupInformationStore.CurrentSetupInformation.Profiles.Where(p => p.Type == value.Type))
                {
                    Profiles.Add(profile);
                }

                // Example: the stored Profile is an InterfaceServer and the user picks Terminal,
                // so the profile is cleared and SelectedProfile raised so the view blanks the
                // choice. A null Profile also passes this check and is set to null again.
                if (_setupInformationStore.CurrentSetupInformation.Profile?.Type != value.Type)
                {
                    _setupInformationStore.CurrentSetupInformation.Profile = null;
                    OnPropertyChanged(nameof(SelectedProfile));
                }

                EnableNext();

                // The backing field is set only after the list and Profile are updated, so the
                // getter reports the new type only once the page state matches it.
                _selectedProfileType = value;

                OnPropertyChanged(nameof(SelectedProfileType));
            }
        }

        private void EnableNext()
        {
            NavigationBarViewModel.IsNextEnabled =  (_setupInformationStore.CurrentSetupInformation.Profile != null);
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        private bool _profilesVisible = true;
        public bool ProfilesVisible
        {
            get => _profilesVisible;
            set
            {
                _profilesVisible = value;
                OnPropertyChanged(nameof(ProfilesVisible));
            }
        }

        public MessageViewModel ErrorMessageViewModel { get; set; }

        public string ErrorMessage
        {
            set { ErrorMessageViewModel.Message = value; }
        }
    }
}
