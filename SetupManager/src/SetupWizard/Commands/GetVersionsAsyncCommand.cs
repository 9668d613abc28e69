/*
 * Runs when the user confirms a context. It fetches the back-office context detail for the
 * selected customer, enterprise and store, and checks that the detail has a TWS username before
 * storing it. It then asks for the available client versions and keeps those at or above the
 * connect manager's current version. Finally it writes the TWS connection settings and navigates.
 * Both network queries run on the thread pool through Task.Run, and ConfigureAwait(true) brings
 * each continuation back to the captured context before the view model and store are updated. Each
 * stage reports its failure through ErrorMessage and returns before the later stages run.
 */
using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using SetupManager.Services;
using SetupManager.SetupWizard.Stores;
using SetupManager.SetupWizard.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SetupManager.SetupWizard.Commands
{
    public class GetVersionsAsyncCommand : SetupWizardAsyncCommandBase
    {
        private readonly ContextSelectionViewModel _contextSelectionViewModel;
        private readonly BackOfficeDataClient _backOfficeDataClient;

        public GetVersionsAsyncCommand(ContextSelectionViewModel contextSelectionViewModel, SetupInformationStore setupInformationStore, INavigationService navigationService)
        {
            _contextSelectionViewModel = contextSelectionViewModel;
            _setupInformationStore = setupInformationStore;
            _navigationService = navigationService;
            // The back-office client is built once, from the web server, SSL flag and login
            // credentials held in the store when the command is constructed.
            _backOfficeDataClient = new BackOfficeDataClient(_setupInformationStore.CurrentSetupInformation.WebServer, _setupInformationStore.CurrentSetupInformation.UseSsl, _setupInformationStore.CurrentSetupInformation.LoginUsername, _setupInformationStore.CurrentSetupInformation.LoginPassword);
        }

        protected override async Task ExecuteAsync(object parameter)
        {
            // The loading flag is set here and reset by the finally block of this first stage.
            _contextSelectionViewModel.IsLoading = true;
            _contextSelectionViewModel.ErrorMessage = string.Empty;

            try
            {
                App.UILogInfo(string.Format("Querying context detail for context  customer/enterprise/store [{0}/{1}/{2}].", _setupInformationStore.CurrentSetupInformation.SelectedCustomerId, _setupInformationStore.CurrentSetupInformation.SelectedEnterpriseId, _setupInformationStore.CurrentSetupInformation.SelectedStoreId));
                // The context lookup runs off the calling thread so the page stays responsive
                // while the back office answers.
                ContextDetail contextDetail = await Task.Run(() => GetContextDetail(_setupInformationStore.CurrentSetupInformation.SelectedCustomerId, _setupInformationStore.CurrentSetupInformation.SelectedEnterpriseId, _setupInformationStore.CurrentSetupInformation.SelectedStoreId)).ConfigureAwait(true);

                // A context without a TWS username cannot be used for device setup. Returning here
                // inside the try still runs the finally block.
                if (string.IsNullOrEmpty(contextDetail.TwsUsername))
                {
                    Log.Error(string.Format("Context store [{0}] has no TWS credentials defined.  Unable to proceed with device setup.", contextDetail.StoreName));
                    _contextSelectionViewModel.ErrorMessage = string.Format("Store [{0}] has no TWS Credentials. Unable to proceed with device setup.", contextDetail.StoreName);
                    _contextSelectionViewModel.IsLoading = false;
                    return;
                }

                App.UILogInfo(string.Format("Updating context setup information: context [{0}/{1}/{2}/{3}], TWS username [{4}].", contextDetail.CustomerId, contextDetail.EnterpriseId, contextDetail.DivisionId, contextDetail.StoreId, contextDetail.TwsUsername));
                // The stored detail is the source of the TWS username and password used for the
                // connection settings at the end.
                _setupInformationStore.CurrentSetupInformation.SetupContextDetail(contextDetail);
            }
            catch (ServerNotAvailableException)
            {
                // The specific exception types are caught before Exception so that each gets its
                // own message.
                _contextSelectionViewModel.ErrorMessage = "Failed to get context details:  Web server is not available.";
                return;
            }
            catch (TwsUnauthorizedException)
            {
                _contextSelectionViewModel.ErrorMessage = "Failed get context details:  Invalid credentials.";
                return;
            }
            catch (Exception)
            {
                _contextSelectionViewModel.ErrorMessage = "Failed to get context details.";
                return;
            }
            finally
            {
                // Runs on every way out of the first stage, including the returns, so the version
                // query below runs with IsLoading already false.
                _contextSelectionViewModel.IsLoading = false;
            }

            try
            {
                App.UILogInfo("Querying available versions.");
                // The versions arrive as strings.
                var versions = await Task.Run(() => GetAvailableClientVersions()).ConfigureAwait(true);
                // When the connect manager has no current version, the application's file version
                // is stored as the selected version. SelectedVersion is assigned again with
                // VersionCurrent once the list is built.
                if (String.IsNullOrWhiteSpace(_setupInformationStore.CurrentSetupInformation.ConnectManager.CurrentVersion))
                    _setupInformationStore.CurrentSetupInformation.SelectedVersion = App.FileVersion;
                var currentVersion = _setupInformationStore.CurrentSetupInformation.ConnectManager.VersionCurrent;
                // The capacity is preset to the number of returned strings, which is the largest
                // size the filtered list can reach.
                var versionList = new List<Version>(versions.Count);
                // The sort compares strings, not versions, so "9.0" comes before "10.0" in the
                // result.
                foreach (var version in versions.OrderByDescending(v => v))
                {
                    if (Version.TryParse(version, out var v))
                        if (v.CompareTo(currentVersion) >= 0) versionList.Add(v);
                }

                _setupInformationStore.CurrentSetupInformation.SelectedVersion = currentVersion;
                _setupInformationStore.CurrentSetupInformation.Versions = versionList;
            }
            catch (Exception)
            {
                // Any failure in this stage, including one in the filtering, ends here with the
                // generic message.
                _contextSelectionViewModel.ErrorMessage = string.Format("Failed to get versions for context [{0}].", _setupInformationStore.CurrentSetupInformation.ContextDetail);
                _contextSelectionViewModel.IsLoading = false;
                return;
            }

            App.UILogInfo(string.Format("Updating TWS connection settings with server [{0}] and TWS username [{1}].", _setupInformationStore.CurrentSetupInformation.WebServer, _setupInformationStore.CurrentSetupInformation.ContextDetail.TwsUsername));
            // The connection uses the context's TWS credentials, not the login credentials the
            // back-office client was built with.
            _setupInformationStore.CurrentSetupInformation.ConnectManager.SetConnectSettings(_setupInformationStore.CurrentSetupInformation.WebServer, _setupInformationStore.CurrentSetupInformation.UseSsl, _setupInformationStore.CurrentSetupInformation.ContextDetail.TwsUsername, _setupInformationStore.CurrentSetupInformation.ContextDetail.TwsPassword);

            // Navigation is reached only after both stages succeed.
            _navigationService.Navigate();
        }

        /// <summary>
        /// Wraps the back-office call so that it can be handed to Task.Run.
        /// </summary>
        private ContextDetail GetContextDetail(int customerId, int enterpriseId, int storeId)
        {
            return _backOfficeDataClient.GetContextDetail(customerId, enterpriseId, storeId);
        }

        private List<string> GetAvailableClientVersions()
        {
            // Returns the available client versions as raw strings, which the caller parses and
            // filters.
            return _setupInformationStore.CurrentSetupInformation.ProfileClient.GetAvailableClientVersion();
        }
    }
}
