/*
 * Checks the connection settings entered in ConnectionSettingsViewModel by requesting context
 * detail from the server with them, and stores them through the connect manager only if a reply
 * comes back. The request runs on a thread-pool thread while IsLoading is true. A null reply or
 * any exception is shown in an error message box, and IsSaved records whether the last run stored
 * the settings.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.TWS.ConnectManagement;
using SetupManager.Resources;
using SetupManager.ViewModels;
using System.Threading.Tasks;
using System.Windows;

namespace SetupManager.Commands
{
    public class VerifyConnectionSettingsCommand : AsyncCommandBase
    {
        private readonly ConnectionSettingsViewModel _connectionSettingsViewModel;
        private readonly IClientConnectManager _connectManager;

        public VerifyConnectionSettingsCommand(ConnectionSettingsViewModel connectionSettingsViewModel, IClientConnectManager connectManager)
        {
            this._connectionSettingsViewModel = connectionSettingsViewModel;
            this._connectManager = connectManager;
        }

        /// <summary>
        /// True when the last run passed the check and saved the settings.
        /// </summary>
        protected bool IsSaved { get; private set; }

        protected override async Task ExecuteAsync(object parameter)
        {
            // Cleared first, so a failed run never reports the previous run's success.
            IsSaved = false;
            _connectionSettingsViewModel.IsLoading = true;
            try
            {
                var profileClient = new ProfileConfigurationClient(_connectionSettingsViewModel.WebServer,
                    _connectionSettingsViewModel.UseSsl, _connectionSettingsViewModel.Username,
                    _connectionSettingsViewModel.Password);
                // The call runs off the UI thread; the await resumes on the caller's
                // synchronization context, so the message boxes and view model updates below run
                // there.
                var contextDetail =
                    await Task.Run(() => profileClient.GetContextDetail());

                // A null reply counts as a failed connection: nothing is saved and IsSaved stays
                // false.
                if (contextDetail == null)
                {
                    MessageBox.Show(
                        $"{ResourceStrings.FailedToConnect}\n" + ResourceStrings.FailedToConnectHelp,
                        ResourceStrings.SetupManager, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    _connectManager.SetConnectSettings(_connectionSettingsViewModel.WebServer,
                        _connectionSettingsViewModel.UseSsl, _connectionSettingsViewModel.Username,
                        _connectionSettingsViewModel.Password);
                    IsSaved = true;
                }
            }
            catch (System.Exception ex)
            {
                Log.Error($"Failed to validate connection settings after calling context detail.", ex);
                MessageBox.Show($"{ResourceStrings.FailedToConnect}.\n\n{ex.Message}", ResourceStrings.SetupManager,
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // Always cleared, so the loading indicator stops after success, failure and
                // exception alike.
                _connectionSettingsViewModel.IsLoading = false;
            }
        }
    }
}
