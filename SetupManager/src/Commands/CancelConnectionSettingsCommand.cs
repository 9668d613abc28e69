/*
 * Discards unsaved connection edits by copying the connect manager's stored web server, SSL flag
 * and credentials back into the shared settings view model. It then navigates to the home view
 * model that the settings view model holds.
 */
using DalveRio.TWS.ConnectManagement;
using SetupManager.Services;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.Commands
{
    /// <summary>
    /// Drops the edits: the fields go back to the saved connect settings, then the home screen
    /// returns.
    /// </summary>
    public class CancelConnectionSettingsCommand : CommandBase
    {
        private readonly ConnectionSettingsViewModel _connectionSettingsViewModel;
        private readonly NavigationStore _navigationStore;
        private readonly IClientConnectManager _connectManager;

        public CancelConnectionSettingsCommand(ConnectionSettingsViewModel connectionSettingsViewModel, NavigationStore navigationStore, IClientConnectManager connectManager)
        {
            _connectionSettingsViewModel = connectionSettingsViewModel;
            _navigationStore = navigationStore;
            _connectManager = connectManager;
        }

        public override void Execute(object parameter)
        {
            // The reset is made on the shared instance because the home screen reopens this same
            // view model; without it, discarded edits would show again.
            _connectionSettingsViewModel.IsKeyboardOpen = false;
            _connectionSettingsViewModel.WebServer = _connectManager.WebServer;
            _connectionSettingsViewModel.UseSsl = _connectManager.WebServerUseSsl;
            _connectionSettingsViewModel.Username = _connectManager.CredentialA;
            _connectionSettingsViewModel.Password = _connectManager.CredentialB;
            _connectionSettingsViewModel.ErrorMessage = string.Empty;

            // The home screen is the instance kept on the settings view model, so its state is
            // kept rather than rebuilt.
            new NavigationService<HomeViewModel>(_navigationStore, () => _connectionSettingsViewModel.HomeViewModel).Navigate();
        }
    }
}
