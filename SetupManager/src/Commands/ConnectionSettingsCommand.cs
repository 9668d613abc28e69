/*
 * Shows the single connection settings view model by making it the navigation store's current
 * view, after clearing any error left from an earlier visit.
 */
using SetupManager.Services;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.Commands
{
    /// <summary>
    /// Opens the connection settings screen that the home screen built once.
    /// </summary>
    public class ConnectionSettingsCommand : CommandBase
    {
        private readonly ConnectionSettingsViewModel _connectionSettingsViewModel;
        private readonly NavigationStore _navigationStore;

        public ConnectionSettingsCommand(ConnectionSettingsViewModel connectionSettingsViewModel, NavigationStore navigationStore)
        {
            _connectionSettingsViewModel = connectionSettingsViewModel;
            _navigationStore = navigationStore;
        }

        public override void Execute(object parameter)
        {
            App.UILogInfo("User selected to change connection settings.");
            // The view model is reused across visits, so an error message left from the last visit
            // would otherwise show when the screen opens again.
            _connectionSettingsViewModel.ErrorMessage = string.Empty;
            new NavigationService<ConnectionSettingsViewModel>(_navigationStore, () => _connectionSettingsViewModel).Navigate();
        }
    }
}
