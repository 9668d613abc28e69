/*
 * Completes the context-selection step. It first sets the executable's file version as both the
 * selected and current version. It then fetches the context detail, either for the chosen
 * enterprise and store (back-office login) or through the profile client (TWS credentials), stores
 * it, and passes the TWS credentials and context into the connect manager. If the profile settings
 * request a TPG install, it next downloads the terminal configuration on a worker thread. Any
 * failure leaves an error message on the view model and stops before navigation.
 */
using System;
using System.Threading.Tasks;

using SetupManager.Services;
using SetupManager.SetupWizard.Models;
using SetupManager.SetupWizard.Stores;
using SetupManager.SetupWizard.ViewModels;

using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace SetupManager.SetupWizard.Commands
{
   public class PosAppServerSetupSummaryAsyncCommand : SetupWizardAsyncCommandBase
   {
      private readonly ContextSelectionViewModel _contextSelectionViewModel;

      /// <summary>
      /// Fills the base class's protected navigation and store fields, which the TPG download
      /// relies on.
      /// </summary>
      public PosAppServerSetupSummaryAsyncCommand(ContextSelectionViewModel contextSelectionViewModel, SetupInformationStore setupInformationStore, INavigationService navigationService)
      {
         _contextSelectionViewModel = contextSelectionViewModel;
         _setupInformationStore = setupInformationStore;
         _navigationService = navigationService;
      }

      protected override async Task ExecuteAsync(Object parameter)
      {
         // Set loading.
         _contextSelectionViewModel.IsLoading = true;

         // Use the executable's file version as the selected and current version.
         App.UILogInfo($"Querying context detail for context  customer/enterprise/store [{_setupInformationStore.CurrentSetupInformation.SelectedCustomerId}/{_setupInformationStore.CurrentSetupInformation.SelectedEnterpriseId}/{_setupInformationStore.CurrentSetupInformation.SelectedStoreId}].");
         // Set before any server call, so the version stays set even if the later steps fail.
         _setupInformationStore.CurrentSetupInformation.SelectedVersion = App.FileVersion;
         _setupInformationStore.CurrentSetupInformation.ConnectManager.SetCurrentVersion(App.FileVersion.ToString());

         try
         {
            // Assigned in both handled cases. Any other login type returns first, so the code
            // after the switch always has a value.
            ContextDetail contextDetail;
            switch (_setupInformationStore.CurrentSetupInformation.LoginType)
            {
               case
                  ContextLoginType.BackOffice:
                  {
                     // A fresh client is built from the current server, SSL flag and login
                     // credentials.
                     var backOfficeDataClient = new BackOfficeDataClient(_setupInformationStore.CurrentSetupInformation.WebServer, _setupInformationStore.CurrentSetupInformation.UseSsl,
                     _setupInformationStore.CurrentSetupInformation.LoginUsername, _setupInformationStore.CurrentSetupInformation.LoginPassword);
                     // Passes 0 as the customer id, with enterprise and store taken from the view
                     // model's selection. Unlike the TPG download, this call is not wrapped in
                     // Task.Run.
                     contextDetail = backOfficeDataClient.GetContextDetail(0, _contextSelectionViewModel.SelectedEnterprise, _contextSelectionViewModel.SelectedStore);
                     // A store without a TWS username stops setup before anything is stored or
                     // sent to the connect manager.
                     if (String.IsNullOrEmpty(contextDetail.TwsUsername))
                     {
                        Log.Error($"Context store [{contextDetail.StoreName}] has no TWS credentials defined.  Unable to proceed with device setup.");
                        _contextSelectionViewModel.ErrorMessage = $"Store [{contextDetail.StoreName}] has no TWS Credentials. Unable to proceed with device setup.";
                        _contextSelectionViewModel.IsLoading = false;
                        return;
                     }

                     break;
                  }
               case ContextLoginType.TwsCredentials:
                  {
                     App.UILogInfo($"Updating setup proxies to use TWS username [{_setupInformationStore.CurrentSetupInformation.LoginUsername}].");
                     _setupInformationStore.CurrentSetupInformation.SetupProxyClients(_setupInformationStore.CurrentSetupInformation.LoginUsername, _setupInformationStore.CurrentSetupInformation.LoginPassword);

                     // Proxies were rebuilt just above, so the profile client queries with the
                     // login credentials.
                     contextDetail = _setupInformationStore.CurrentSetupInformation.ProfileClient.GetContextDetail();
                     _setupInformationStore.CurrentSetupInformation.SetupContextDetail(contextDetail);
                     break;
                  }
               default:
                  // Returning inside the try block still runs the finally block, which clears the
                  // loading flag.
                  return;
            }

            App.UILogInfo($"Updating context setup information: context [{contextDetail.CustomerId},{contextDetail.EnterpriseId},{contextDetail.DivisionId},{contextDetail.StoreId}], TWS username [{contextDetail.TwsUsername}].");
            _setupInformationStore.CurrentSetupInformation.SetupContextDetail(contextDetail);

            // Update TWS connect manager.
            _setupInformationStore.CurrentSetupInformation.ConnectManager.SetConnectSettings(_setupInformationStore.CurrentSetupInformation.WebServer, _setupInformationStore.CurrentSetupInformation.UseSsl, contextDetail.TwsUsername, contextDetail.TwsPassword);

            // Update the connect information with the context details.
            App.UILogInfo($"Updating DalveRio TWS Connect information on App Server with context details.");
            // Reads ContextDetail back from the setup information, so it depends on the
            // SetupContextDetail call above having run first.
            _setupInformationStore.CurrentSetupInformation.ConnectManager.UpdateConnectManager(_setupInformationStore.CurrentSetupInformation.ContextDetail);
         }
         catch (ServerNotAvailableException serverX)
         {
            App.UILogError("Failed retrieve contexts for TWS credentials.  Server not available.", serverX);
            _contextSelectionViewModel.ErrorMessage = $"Failed to login:  Web server is not available.";
            return;
         }
         catch (TwsUnauthorizedException twsX)
         {
            App.UILogError("Failed retrieve contexts for TWS credentials.  Invalid credentials entered.", twsX);
            _contextSelectionViewModel.ErrorMessage = $"Failed to login:  Invalid credentials.";
            return;
         }
         catch (Exception x)
         {
            App.UILogError("Failed retrieve contexts for TWS credentials.  Unexpected error.", x);
            _contextSelectionViewModel.ErrorMessage = "Failed to login.";
            return;
         }
         finally
         {
            // Clears loading whether the context step succeeded or failed.
            _contextSelectionViewModel.IsLoading = false;
         }

         // TPG install requested.
         if (_setupInformationStore.CurrentSetupInformation.ProfileIniParser.DoTpgInstall)
         {
            // Loading is turned back on only for the optional TPG download.
            _contextSelectionViewModel.IsLoading = true;
            try
            {
               // Runs on a worker thread. A missing terminal or profit center makes the base class
               // throw InvalidOperationException, whose message is shown to the user below.
               await Task.Run(() => DownloadTpgTerminalConfiguration(_setupInformationStore.CurrentSetupInformation.ProfileIniParser.TpgTerminalId));
            }
            catch (InvalidOperationException invalidOperationException)
            {
               App.UILogError("Failed to download TPG terminal configuration", invalidOperationException);
               _contextSelectionViewModel.ErrorMessage = $"Failed to download TPG terminal configuration:  {invalidOperationException.Message}";
               return;
            }
            catch (Exception x)
            {
               // Other failures are written with Log rather than the UI logger, and a generic
               // message is shown.
               Log.Error("Failed to download TPG terminal configuration.", x);
               _contextSelectionViewModel.ErrorMessage = "Failed to download TPG terminal configuration";
               return;
            }
            finally
            {
               // Clears loading after the download, whether it succeeded or failed.
               _contextSelectionViewModel.IsLoading = false;
            }
         }

         // Go to the next step.
         _navigationService.Navigate();
      }
   }
}
