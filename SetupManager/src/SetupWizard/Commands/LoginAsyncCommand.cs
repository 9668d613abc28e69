/*
 * Handles the setup wizard's login step by checking the entered credentials against the server and
 * filling the shared setup information before moving to the next page. For a back-office login it
 * checks single sign-on status and loads the user's contexts. When those contexts cover exactly
 * one enterprise and one store, it also loads that store's detail. For a TWS-credential login it
 * rebuilds the proxy clients, loads the context detail, swaps in that context's TWS credentials,
 * updates the connect manager and builds the list of versions that can be chosen. Each failure
 * writes a message to the login view model and returns without navigating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using SetupManager.Services;
using SetupManager.SetupWizard.Models;
using SetupManager.SetupWizard.Stores;
using SetupManager.SetupWizard.ViewModels;

using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace SetupManager.SetupWizard.Commands
{
   public class LoginAsyncCommand : SetupWizardAsyncCommandBase
   {
      private readonly LoginViewModel _loginViewModel;
      /// <summary>
      /// Rebuilt at the start of each execution from the current server, SSL flag and entered
      /// credentials. The SSO, context-list and three-argument context-detail helpers below read
      /// this field.
      /// </summary>
      private BackOfficeDataClient _backOfficeDataClient;

      /// <summary>
      /// The navigation service and setup store go into the protected fields declared by the base
      /// class, which its TPG download also reads.
      /// </summary>
      public LoginAsyncCommand(LoginViewModel loginViewModel, SetupInformationStore setupInformationStore, INavigationService navigationService)
      {
         _navigationService = navigationService;
         _loginViewModel = loginViewModel;
         _setupInformationStore = setupInformationStore;
      }

      /// <summary>
      /// Steps run in order and stop at the first failure. Only a path that reaches the end of its
      /// branch navigates.
      /// </summary>
      protected override async Task ExecuteAsync(Object parameter)
      {
         // Start up loading animation.
         _loginViewModel.IsLoading = true;

         // Clear any messages.
         _loginViewModel.ErrorMessage = String.Empty;

         // Initialize back office data client with any authentication type.
         _backOfficeDataClient = new BackOfficeDataClient(_setupInformationStore.CurrentSetupInformation.WebServer, _setupInformationStore.CurrentSetupInformation.UseSsl,
            _setupInformationStore.CurrentSetupInformation.LoginUsername, _setupInformationStore.CurrentSetupInformation.LoginPassword);

         // A login type other than these two skips all server calls and goes straight to
         // navigation.
         switch (_setupInformationStore.CurrentSetupInformation.LoginType)
         {
            case ContextLoginType.BackOffice:
               {
                  try
                  {
                     // If single sign-on is enabled, prompt the user to login with TWS credentials.
                     bool isSsoEnabled = await GetSsoStatus();
                     // The view is switched to TWS-credential mode and the entered values are
                     // cleared. The return still runs the finally block, so the loading flag is
                     // reset.
                     if (isSsoEnabled)
                     {
                        _loginViewModel.UseTwsCredentials = true;
                        _loginViewModel.Username = String.Empty;
                        _loginViewModel.Password = String.Empty;
                        _loginViewModel.ErrorMessage = "Identity Provider is enabled, TWS credentials are required.";
                        return;
                     }

                     // Replaces any previously stored context list. If the list is empty, the [0]
                     // index below throws, and the generic handler reports "Failed to login."
                     _setupInformationStore.CurrentSetupInformation.UserContexts = await GetAvailableContexts();

                     // Counts distinct ids by grouping. For example, contexts (E1,S1) and (E1,S2)
                     // give one enterprise and two stores, so no detail is loaded here.
                     var numOfEnterprises = _setupInformationStore.CurrentSetupInformation.UserContexts.GroupBy(ent => ent.EnterpriseId).ToList().Count;
                     var numOfStores = _setupInformationStore.CurrentSetupInformation.UserContexts.GroupBy(s => s.StoreId).ToList().Count;

                     // When there is one enterprise and one store, every context shares those ids,
                     // so the first entry supplies them.
                     var selectedContext = _setupInformationStore.CurrentSetupInformation.UserContexts[0];

                     if (numOfEnterprises == 1 && numOfStores == 1)
                     {
                        var contextDetail = await GetContextDetail(selectedContext.CustomerId, selectedContext.EnterpriseId, selectedContext.StoreId);

                        // A store without a TWS username cannot be set up, so the method stops
                        // here instead of storing the detail.
                        if (String.IsNullOrEmpty(contextDetail.TwsUsername))
                        {
                           Log.Error($"Context store [{contextDetail.StoreName}] has no TWS credentials defined.  Unable to proceed with device setup.");
                           _loginViewModel.ErrorMessage = $"Store [{contextDetail.StoreName}] has no TWS Credentials. Unable to proceed with device setup.";
                           _loginViewModel.IsLoading = false;
                           return;
                        }

                        _setupInformationStore.CurrentSetupInformation.SetupContextDetail(contextDetail);
                     }
                  }
                  catch (ServerNotAvailableException serverX)
                  {
                     // Server-unavailable and unauthorized errors get specific messages. Any other
                     // exception falls to the generic handler below. Each handler returns without
                     // navigating.
                     App.UILogError("Failed retrieve contexts for back office user.  Server not available.", serverX);
                     _loginViewModel.ErrorMessage = $"Failed to login:  Web server is not available.";
                     return;
                  }
                  catch (TwsUnauthorizedException twsX)
                  {
                     App.UILogError("Failed retrieve contexts for back office user.  Invalid credentials entered.", twsX);
                     _loginViewModel.ErrorMessage = $"Failed to login:  Invalid credentials.";
                     return;
                  }
                  catch (Exception x)
                  {
                     App.UILogError("Failed retrieve contexts for back office user.  Unexpected error.", x);
                     _loginViewModel.ErrorMessage = "Failed to login.";
                     return;
                  }
                  finally
                  {
                     // Runs after every return in the try block and after each catch, so the
                     // loading indicator never stays on for this branch.
                     _loginViewModel.IsLoading = false;
                  }
                  break;
               }
            case ContextLoginType.TwsCredentials:
               {
                  // Retrieve context detail.
                  App.UILogInfo($"Updating setup proxies to use TWS username [{_setupInformationStore.CurrentSetupInformation.LoginUsername}].");
                  // Proxies are first built from the entered credentials so that the profile
                  // client can query the context detail.
                  _setupInformationStore.CurrentSetupInformation.SetupProxyClients(_setupInformationStore.CurrentSetupInformation.LoginUsername, _setupInformationStore.CurrentSetupInformation.LoginPassword);

                  try
                  {
                     App.UILogInfo("Querying for context detail.");
                     // The parameterless overload goes through the profile client rather than the
                     // back-office data client.
                     var contextDetail = await GetContextDetail();
                     // An absent detail is not an exception. It is reported in a message box
                     // showing the base server URL.
                     if (contextDetail == null)
                     {
                        App.UILogWarn("No context detail was found.");
                        MessageBox.Show($"Failed to Connect\n\n{_setupInformationStore.CurrentSetupInformation.BaseServerUrl}", "Setup Manager", MessageBoxButton.OK, MessageBoxImage.Hand);
                        _loginViewModel.IsLoading = false;
                        return;
                     }

                     App.UILogInfo($"Updating context setup information: context [{contextDetail.CustomerId},{contextDetail.EnterpriseId},{contextDetail.DivisionId},{contextDetail.StoreId}], TWS username [{contextDetail.TwsUsername}].");
                     _setupInformationStore.CurrentSetupInformation.SetupContextDetail(contextDetail);
                     // From here on, the stored login credentials are the context's TWS account
                     // rather than what the user typed. The proxies are rebuilt with them below.
                     _setupInformationStore.CurrentSetupInformation.LoginUsername = contextDetail.TwsUsername;
                     _setupInformationStore.CurrentSetupInformation.LoginPassword = contextDetail.TwsPassword;

                     App.UILogInfo($"Updating setup proxies to user TWS username [{contextDetail.TwsUsername}].");
                     _setupInformationStore.CurrentSetupInformation.SetupProxyClients(contextDetail.TwsUsername, contextDetail.TwsPassword);

                     // Update TWS connect manager.
                     App.UILogInfo($"Updating TWS connection settings with server [{_setupInformationStore.CurrentSetupInformation.WebServer}] and TWS username [{contextDetail.TwsUsername}].");
                     // The connect manager receives the same server, SSL flag and TWS credentials
                     // that the proxies now use.
                     _setupInformationStore.CurrentSetupInformation.ConnectManager.SetConnectSettings(_setupInformationStore.CurrentSetupInformation.WebServer, _setupInformationStore.CurrentSetupInformation.UseSsl, contextDetail.TwsUsername, contextDetail.TwsPassword);
                  }
                  catch (ServerNotAvailableException serverX)
                  {
                     App.UILogError("Failed retrieve contexts for TWS credentials.  Server not available.", serverX);
                     _loginViewModel.ErrorMessage = $"Failed to login:  Web server is not available.";
                     return;
                  }
                  catch (TwsUnauthorizedException twsX)
                  {
                     App.UILogError("Failed retrieve contexts for TWS credentials.  Invalid credentials entered.", twsX);
                     _loginViewModel.ErrorMessage = $"Failed to login:  Invalid credentials.";
                     return;
                  }
                  catch (Exception x)
                  {
                     App.UILogError("Failed retrieve contexts for TWS credentials.  Unexpected error.", x);
                     _loginViewModel.ErrorMessage = "Failed to login.";
                     return;
                  }
                  finally
                  {
                     // Clears the loading flag before the version query, which then runs without
                     // it.
                     _loginViewModel.IsLoading = false;
                  }

                  try
                  {
                     App.UILogInfo("Querying available versions.");
                     // Runs only after the context detail has been stored and the proxies rebuilt
                     // with the TWS credentials.
                     var versions = await GetAvailableVersions();

                     // Default to the file version when no current version is set.
                     if (String.IsNullOrWhiteSpace(_setupInformationStore.CurrentSetupInformation.ConnectManager.CurrentVersion))
                        _setupInformationStore.CurrentSetupInformation.SelectedVersion = App.FileVersion;

                     // Get current version from local state.
                     var currentVersion = _setupInformationStore.CurrentSetupInformation.ConnectManager.VersionCurrent;

                     // Parse version objects that are not less than the current.
                     var versionList = new List<Version>(versions.Count);
                     // The strings are sorted as text, so "9.0" comes before "10.0". Parsed
                     // versions are then added in that order.
                     foreach (var version in versions.OrderByDescending(v => v))
                     {
                        Version v;
                        // Strings that fail to parse are skipped. For a current version of 2.1.0,
                        // "2.0.5" is dropped, while "2.1.0" (equal) and "3.0" are kept.
                        if (Version.TryParse(version, out v) && v.CompareTo(currentVersion) >= 0)
                           versionList.Add(v);
                     }

                     // Set current version in view and session objects.
                     _setupInformationStore.CurrentSetupInformation.SelectedVersion = currentVersion;
                     // The filtered list replaces any previously stored versions.
                     _setupInformationStore.CurrentSetupInformation.Versions = versionList;
                  }
                  catch (Exception)
                  {
                     // Any failure in the version query stops navigation. The message includes the
                     // stored context detail's string form.
                     _loginViewModel.ErrorMessage = $"Failed to get versions for context [{_setupInformationStore.CurrentSetupInformation.ContextDetail}].";
                     _loginViewModel.IsLoading = false;
                     return;
                  }
                  break;
               }
         }

         // Reached only when a branch completes without returning.
         _navigationService.Navigate();
      }

      /// <summary>
      /// Each helper wraps a synchronous client call in Task.Run so that the await frees the
      /// calling thread.
      /// </summary>
      private Task<List<Context>> GetAvailableContexts()
      {
         Log.Info($"Querying user [{_setupInformationStore.CurrentSetupInformation.LoginUsername}] available contexts.");
         return Task.Run(() => _backOfficeDataClient.GetAvailableContexts());
      }

      private Task<ContextDetail> GetContextDetail(Int32 customerId, Int32 enterpriseId, Int32 storeId)
      {
         return Task.Run(() => _backOfficeDataClient.GetContextDetail(customerId, enterpriseId, storeId));
      }

      /// <summary>
      /// Uses the profile client, which must already have been set up by SetupProxyClients.
      /// </summary>
      private Task<ContextDetail> GetContextDetail()
      {
         return Task.Run(() => _setupInformationStore.CurrentSetupInformation.ProfileClient.GetContextDetail());
      }

      private Task<List<String>> GetAvailableVersions()
      {
         return Task.Run(() => _setupInformationStore.CurrentSetupInformation.ProfileClient.GetAvailableClientVersion());
      }

      /// <summary>
      /// Its result decides whether the user must switch to TWS credentials.
      /// </summary>
      private Task<Boolean> GetSsoStatus()
      {
         return Task.Run(() => _backOfficeDataClient.GetSsoStatus());
      }
   }
}
