/*
 * Shows a waiting window while it checks the server, then closes itself and hands the result to
 * its caller. After the window first renders, a background task downloads the client manifest from
 * the stored server and asks the configuration client for its API version. IsOffline is cleared
 * only when both succeed; the caller reads ClientManifest and IsOffline after ShowDialog returns.
 */
using System;
using System.Windows;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;
using log4net;
using SetupManager.ViewModels;

namespace SetupManager
{
    /// <summary>
    /// Interaction logic for LoadingScreen.xaml
    /// </summary>
    public partial class LoadingScreen
    {
        #region Variables

        private readonly ILog _log = LogManager.GetLogger(typeof(LoadingScreen));
        private readonly ConnectManager _connectManager;
        private readonly IProfileConfigurationClient _profileConfigurationClient;
        private readonly LoadingScreenViewModel _vm;

        #endregion

        #region Properties

        public bool IsOffline { get; set; }

        /// <summary>
        /// Set as soon as the download returns, before the API version call, so it can be non-null
        /// while IsOffline is still true.
        /// </summary>
        public ClientDownloadManifest ClientManifest { get; private set; }

        #endregion

        #region Constructors

        public LoadingScreen(ConnectManager connectManager, IProfileConfigurationClient profileConfigurationClient)
        {
            InitializeComponent();
            _vm = new LoadingScreenViewModel();
            DataContext = _vm;
            // Starts true, so the window reports offline unless the check finishes without error.
            IsOffline = true;
            _connectManager = connectManager;
            _profileConfigurationClient = profileConfigurationClient;
            VersionLabel.Content = App.FileVersion.ToString();
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Starting on ContentRendered lets the window paint before the work begins; closing
        /// afterwards ends the caller's ShowDialog.
        /// </summary>
        private async void Window_ContentRendered(object sender, EventArgs e)
        {
            await GetApiVersionAsync();

            _vm.IsLoading = false;
            Close();
        }

        #endregion

        #region Private Methods

        private async System.Threading.Tasks.Task GetApiVersionAsync()
        {
            // The network calls run on a pool thread so the UI thread keeps drawing the loading
            // view; the caller reads the properties only after this await and Close.
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    var url = ClientDownloadManifest.CreateDownloadManifestUlr(_connectManager.Server);
                    ClientManifest = DownloadFilesBaseTask.DownloadManifest<ClientDownloadManifest>(url);
                    var apiVersion = _profileConfigurationClient.GetApiVersion();
                    _log.Info($@"Configuration Services API returned version: [{apiVersion}]");
                    IsOffline = false;
                }
                catch (Exception ex)
                {
                    IsOffline = true;
                    _log.Error("The server is unavailable.  Offline will only be available in non-quiet mode.", ex);
                }
            });
        }

        #endregion
    }
}
