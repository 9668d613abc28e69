/*
 * Backs the login page, where the user enters the web server, the SSL choice and credentials.
 * Every field reads and writes the shared SetupInformation directly, so values survive when the
 * page is recreated. The login type decides which LoginAsyncCommand is built. TWS credentials lead
 * to the setup summary on an application server and to version selection elsewhere; any other type
 * leads to context selection. That command is also installed as the navigation bar's Next, which
 * stays disabled until server, username and password are all non-empty.
 */
namespace SetupManager.SetupWizard.ViewModels
{
    using System;
    using Microsoft.Win32;
    using SetupManager.Resources;
    using SetupManager.SetupWizard.Commands;
    using SetupManager.SetupWizard.Models;
    using SetupManager.SetupWizard.Stores;
    using SetupManager.Stores;
    using SetupManager.ViewModels;
    using SetupManager.Commands;
    using SetupManager.Services;

    public class LoginViewModel : KeyboardViewModelBase
    {
        private readonly SetupInformationStore _setupInformationStore;
        private readonly NavigationStore _navigationStore;

        public LoginViewModel(SetupInformationStore setupInformationStore, NavigationStore navigationStore)
        {
            _setupInformationStore = setupInformationStore;
            _navigationStore = navigationStore;
            ErrorMessageViewModel = new MessageViewModel();

            // Must be built before UpdateLoginCommand runs below, because that method assigns
            // NavigateNextCommand on it; building it later would cause a NullReferenceException.
            NavigationBarViewModel = new NavigationBarViewModel
            {
                NavigationBarLabel = App.FileVersion.ToString(),
                IsNext = true,
                IsNextEnabled = !string.IsNullOrEmpty(WebServer) && !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)
            };

            EditFieldCommand = new EditFieldCommand<LoginViewModel>(this);
            NavigateHomeCommand = new NavigateCommand(new NavigationService<HomeViewModel>(navigationStore,
                () => new HomeViewModel(navigationStore, setupInformationStore.CurrentSetupInformation.ConnectManager, null)));


            UpdateLoginCommand();
        }

        public NavigationBarViewModel NavigationBarViewModel { get; }

        public string WebServer
        {
            get => _setupInformationStore.CurrentSetupInformation.WebServer; set
            {
                _setupInformationStore.CurrentSetupInformation.WebServer = value;
                OnPropertyChanged(nameof(WebServer));
                EnableNext();
            }
        }

        public bool UseSsl
        {
            get => _setupInformationStore.CurrentSetupInformation.UseSsl; set
            {
                _setupInformationStore.CurrentSetupInformation.UseSsl = value;
                OnPropertyChanged(nameof(UseSsl));
            }
        }

        public bool UseTwsCredentials
        {
            // Any login type other than TwsCredentials reads as false. Switching type clears the
            // error, refreshes both field labels and rebuilds the login command, because each type
            // navigates to a different page. Text already entered is left as it was.
            get => _setupInformationStore.CurrentSetupInformation.LoginType == ContextLoginType.TwsCredentials;
            set
            {
                ErrorMessage = string.Empty;
                _setupInformationStore.CurrentSetupInformation.LoginType = value ? ContextLoginType.TwsCredentials : ContextLoginType.BackOffice;
                OnPropertyChanged(nameof(UseTwsCredentials));
                OnPropertyChanged(nameof(UsernameLabel));
                OnPropertyChanged(nameof(PasswordLabel));
                UpdateLoginCommand();
            }
        }

        public string UsernameLabel
        {
            // The label follows the login type: BackOffice shows the username and password
            // strings, and every other type shows the credential strings.
            get => _setupInformationStore.CurrentSetupInformation.LoginType == ContextLoginType.BackOffice ? ResourceStrings.Username : ResourceStrings.CredentialA;
        }

        public string PasswordLabel
        {
            get => _setupInformationStore.CurrentSetupInformation.LoginType == ContextLoginType.BackOffice ? ResourceStrings.Password : ResourceStrings.CredentialB;
        }

        public string Username
        {
            get => _setupInformationStore.CurrentSetupInformation.LoginUsername;
            set
            {
                // In TWS mode the value is stored upper-cased, so typing "abc" stores "ABC", and
                // the getter then returns the converted text.
                _setupInformationStore.CurrentSetupInformation.LoginUsername = UseTwsCredentials ? value.ToUpper() : value;
                OnPropertyChanged(nameof(Username));
                EnableNext();
            }
        }

        public bool NextEnabled { get; set; }

        public string Password
        {
            get => _setupInformationStore.CurrentSetupInformation.LoginPassword;
            set
            {
                _setupInformationStore.CurrentSetupInformation.LoginPassword = UseTwsCredentials ? value.ToUpper() : value;
                OnPropertyChanged(nameof(Password));
                EnableNext();
            }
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

        public MessageViewModel ErrorMessageViewModel { get; set; }

        /// <summary>
        /// A write-only shortcut that forwards the text to ErrorMessageViewModel.Message.
        /// </summary>
        public string ErrorMessage
        {
            set { ErrorMessageViewModel.Message = value; }
        }

        /// <summary>
        /// The same login command as the navigation bar's Next.
        /// </summary>
        public System.Windows.Input.ICommand LoginCommand { get; private set; }

        public System.Windows.Input.ICommand NavigateHomeCommand { get; }

        private void EnableNext()
        {
            // Uses the same rule as the constructor's initial value and is recomputed after each
            // change to server, username or password; SSL and login type do not affect it.
            NavigationBarViewModel.IsNextEnabled = !string.IsNullOrEmpty(WebServer) && !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password);
        }

        /// <summary>
        /// Builds a new command on each call and replaces the previous one both here and on the
        /// navigation bar, so after each call the button and LoginCommand hold the same instance.
        /// </summary>
        private void UpdateLoginCommand()
        {
            if (_setupInformationStore.CurrentSetupInformation.LoginType == ContextLoginType.TwsCredentials)
            {
                if (_setupInformationStore.CurrentSetupInformation.IsRunningOnAppServer)
                {
                    LoginCommand = new LoginAsyncCommand(this, _setupInformationStore, new NavigationService<SetupSummaryViewModel>(_navigationStore, () => new SetupSummaryViewModel(_setupInformationStore, _navigationStore)));
                }
                else
                {
                    LoginCommand = new LoginAsyncCommand(this, _setupInformationStore, new NavigationService<VersionSelectionViewModel>(_navigationStore, () => new VersionSelectionViewModel(_setupInformationStore, _navigationStore)));
                }

            }
            else
            {
                LoginCommand = new LoginAsyncCommand(this, _setupInformationStore, new NavigationService<ContextSelectionViewModel>(_navigationStore, () => new ContextSelectionViewModel(_setupInformationStore, _navigationStore)));
            }

            NavigationBarViewModel.NavigateNextCommand = LoginCommand;
            OnPropertyChanged(nameof(LoginCommand));
        }
    }

    /// <summary>
    /// A plain data holder pairing input text with a flag marking it as password input.
    /// </summary>
    public class InputField
    {
        public bool IsPasswordBox { get; set; }
        public string InputText { get; set; }
    }
}
