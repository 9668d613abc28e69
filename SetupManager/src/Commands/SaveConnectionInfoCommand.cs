using System.Threading.Tasks;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Services;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.Commands
{
    /// <summary>
    /// Ok of the connection settings screen: the settings are checked against the server and saved
    /// by <see cref="VerifyConnectionSettingsCommand"/>, and only then does the home screen return.
    /// </summary>
    public class SaveConnectionInfoCommand : VerifyConnectionSettingsCommand
    {
        private readonly ConnectionSettingsViewModel _connectionSettingsViewModel;
        private readonly NavigationStore _navigationStore;

        public SaveConnectionInfoCommand(ConnectionSettingsViewModel connectionSettingsViewModel, NavigationStore navigationStore, IClientConnectManager connectManager)
            : base(connectionSettingsViewModel, connectManager)
        {
            _connectionSettingsViewModel = connectionSettingsViewModel;
            _navigationStore = navigationStore;
        }

        protected override async Task ExecuteAsync(object parameter)
        {
            await base.ExecuteAsync(parameter);
            if (!IsSaved) return;

            App.UILogInfo("Connection settings were verified and saved.");
            _connectionSettingsViewModel.IsKeyboardOpen = false;
            new NavigationService<HomeViewModel>(_navigationStore, () => _connectionSettingsViewModel.HomeViewModel).Navigate();
        }
    }
}
