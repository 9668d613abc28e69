/*
 * Backs the connection settings screen. It copies the web server, the SSL flag and the two
 * credentials from the connect manager into editable properties, and builds a navigation bar whose
 * OK and Cancel buttons run save and cancel commands. Those commands receive this view model, the
 * navigation store and the same connect manager, so they can read the edited values and switch
 * screens. Errors are shown through a child message view model.
 */
using System.Windows.Input;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Commands;
using SetupManager.Components;
using SetupManager.Resources;
using SetupManager.SetupWizard.ViewModels;
using SetupManager.Stores;

namespace SetupManager.ViewModels
{
    public class ConnectionSettingsViewModel : KeyboardViewModelBase
    {
        private string _username;
        private string _password;
        private bool _useSsl;
        private string _webServer;
        private bool _isLoading;
        private readonly HomeViewModel _targetViewModel;
        private readonly NavigationStore _navigationStore;
        private IClientConnectManager _connectManager;

        /// <summary>
        /// The fields are seeded straight from the connect manager, so the screen opens with the
        /// values currently held there; the property setters below change only these fields, never
        /// the connect manager.
        /// </summary>
        public ConnectionSettingsViewModel(HomeViewModel targetViewModel, NavigationStore navigationStore, IClientConnectManager connectManager)
        {
            _targetViewModel = targetViewModel;
            _navigationStore = navigationStore;
            _connectManager = connectManager;
            _webServer = connectManager.WebServer;
            _useSsl = connectManager.WebServerUseSsl;
            _username = connectManager.CredentialA;
            _password = connectManager.CredentialB;

            ErrorMessageViewModel = new MessageViewModel();
            EditFieldCommand = new EditFieldCommand<ConnectionSettingsViewModel>(this);

            // The bar label shows the application file version, IsOkay is set to true, and the OK
            // caption comes from the localized resource strings.
            NavigationBarViewModel = new NavigationBarViewModel
            {
                IsOkay = true,
                NavigationBarLabel = App.FileVersion.ToString(),
                OkCommand = CreateOkayCommand(),
                OkayCaption = ResourceStrings.Ok,
                CancelCommand = CreateCancelCommand()
            };
        }

        public HomeViewModel HomeViewModel => _targetViewModel;

        private ICommand CreateCancelCommand()
        {
            return new CancelConnectionSettingsCommand(this, _navigationStore, _connectManager);
        }

        private ICommand CreateOkayCommand()
        {
            return new SaveConnectionInfoCommand(this, _navigationStore, _connectManager);
        }
        public NavigationBarViewModel NavigationBarViewModel { get; }

        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                // Typed input is stored upper-cased, so entering "abc" leaves Username as "ABC";
                // the value loaded in the constructor bypasses this setter and keeps its case.
                _username = value.ToUpper();
                OnPropertyChanged(nameof(Username));
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                // The same upper-casing as Username applies here, so the stored password never
                // holds lower-case letters after an edit.
                _password = value.ToUpper();
                OnPropertyChanged(nameof(Password));
            }
        }

        public string WebServer
        {
            get
            {
                return _webServer;
            }

            set
            {
                _webServer = value;
                OnPropertyChanged(nameof(WebServer));
            }
        }

        public bool UseSsl
        {
            get
            {
                return _useSsl;
            }

            set
            {
                _useSsl = value;
                OnPropertyChanged(nameof(UseSsl));
            }
        }

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        public MessageViewModel ErrorMessageViewModel { get; set; }

        /// <summary>
        /// Write-only shortcut: assigning here sets the message on ErrorMessageViewModel, which
        /// also refreshes its HasMessage flag for the view.
        /// </summary>
        public string ErrorMessage
        {
            set
            {
                ErrorMessageViewModel.Message = value;
            }
        }
    }
}
