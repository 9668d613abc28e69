/*
 * Backs the profile-change screen. It builds a profile configuration client from the connect
 * manager's web server, SSL flag and two credentials, and reads the current profile id from the
 * profile ini file. It also wires a navigation bar whose OK runs SaveProfileCommand with this view
 * model, that client and the navigation store, and whose cancel switches the NavigationStore back
 * to the HomeViewModel passed in. IsLoading starts true, which keeps OK disabled until other code
 * clears it. Profiles and SelectedProfile are filled in from outside.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Annotations;
using SetupManager.Commands;
using SetupManager.Services;
using SetupManager.SetupWizard.ViewModels;
using SetupManager.Stores;

namespace SetupManager.ViewModels
{
    public class ChangeProfileViewModel : ViewModelBase
    {
        private int _currentProfileId;
        private readonly IClientConnectManager _connectManager;
        private readonly ProfileIniFileParser _profileIniParser;
        private ProfileConfigurationClient _profileConfigurationClient;
        private readonly NavigationStore _navigationStore;
        /// <summary>
        /// The home screen instance that cancel navigates back to; it is kept and reused, never
        /// recreated.
        /// </summary>
        private HomeViewModel _targetViewModel;
        private bool _isLoading;
        private bool _OkEnabled;
        private List<ProfileDto> _profiles;
        private ProfileDto _selectedProfile;

        public ICommand OkCommand { get; }

        public ChangeProfileViewModel(HomeViewModel targetViewModel,
            NavigationStore navigationStore,
            IClientConnectManager connectManager)
        {
            _targetViewModel = targetViewModel;
            _navigationStore = navigationStore;
            _connectManager = connectManager;

            // This client is separate from any the home screen builds, though it uses the same
            // connection settings; the OK command receives this one.
            _profileConfigurationClient = new ProfileConfigurationClient(
                _connectManager.WebServer,
                _connectManager.WebServerUseSsl,
                _connectManager.CredentialA,
                _connectManager.CredentialB);

            _profileIniParser = new ProfileIniFileParser();
            // Read once here, so CurrentProfileId keeps this value even if the ini file changes
            // while the screen is open.
            _currentProfileId = _profileIniParser.ProfileId;
            // Must exist before the navigation bar is built, because CreateCancelCommand sets
            // ErrorMessage, which writes into this object.
            ErrorMessageViewModel = new MessageViewModel();
            // Set through the property so that OkEnabled is turned off in the same step.
            IsLoading = true;
            // Assigned before the navigation bar so the bar and the OkCommand property share one
            // command instance.
            OkCommand = CreateOkCommand();
            NavigationBarViewModel = new NavigationBarViewModel()
            {
                IsOkay = true,
                NavigationBarLabel = App.FileVersion.ToString(),
                OkCommand = OkCommand,
                OkayCaption = Resources.ResourceStrings.Ok,
                CancelCommand = CreateCancelCommand()
            };
        }

        public NavigationBarViewModel NavigationBarViewModel { get; }

        private ICommand CreateOkCommand()
        {
            return new SaveProfileCommand(this, _navigationStore, _connectManager, _profileConfigurationClient);
        }

        
        private ICommand CreateCancelCommand()
        {
            // This runs once, while the constructor builds the cancel command; it does not run
            // each time cancel is executed.
            ErrorMessage = string.Empty;
            // The factory returns the stored HomeViewModel, so cancelling shows the same home
            // object again rather than a new one.
            var navigationService =
                new NavigationService<HomeViewModel>(_navigationStore,
                    () => _targetViewModel);

            return new NavigateCommand(navigationService);
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                OnPropertyChanged("IsLoading");
                // OK is enabled exactly when not loading, e.g. IsLoading = false makes OkEnabled
                // true; a later direct write to OkEnabled can still override this.
                OkEnabled = !value;
            }
        }

        public bool OkEnabled
        {
            get { return _OkEnabled; }
            set
            {
                _OkEnabled = value; OnPropertyChanged("OkEnabled");
            }
        }

        public List<ProfileDto> Profiles
        {
            get { return _profiles; }
            set
            {
                _profiles = value;
                OnPropertyChanged("Profiles");
            }
        }

        public ProfileDto SelectedProfile
        {
            get { return _selectedProfile; }
            set
            {
                // Null and the item already selected are ignored. A selection therefore can't be
                // cleared through this setter, and repeating a selection raises no change
                // notification.
                if (value == null || value == _selectedProfile) return;
                _selectedProfile = value;
                OnPropertyChanged("SelectedProfile");
            }
        }

        public int CurrentProfileId => _currentProfileId;

        public MessageViewModel ErrorMessageViewModel { get; set; }

        public string ErrorMessage
        {
            // Write-only; the text is forwarded to the message view model that the view binds to.
            set => ErrorMessageViewModel.Message = value;
        }
    }
}
