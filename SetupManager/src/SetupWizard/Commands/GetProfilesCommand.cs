/*
 * Fetches every profile for the context chosen earlier and stores them on the shared setup
 * information. It then points the connect manager at that context and the selected version, and
 * moves to the next page. The profile query runs inside Execute itself, not on a background task.
 * A failed query puts a message on the version selection view model and ends the command before
 * the connect manager is touched or any navigation happens.
 */
using SetupManager.Commands;
using SetupManager.Services;
using SetupManager.SetupWizard.Stores;
using SetupManager.SetupWizard.ViewModels;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Terminal.ServiceChannels;
using System;

namespace SetupManager.SetupWizard.Commands
{
    public class GetProfilesCommand : CommandBase
    {
        private readonly SetupInformationStore _setupInformationStore;
        private readonly INavigationService _navigationService;
        private readonly VersionSelectionViewModel _versionSelectionViewModel;

        public GetProfilesCommand(VersionSelectionViewModel versionSelectionViewModel, SetupInformationStore setupInformationStore, INavigationService navigationService)
        {
            _versionSelectionViewModel = versionSelectionViewModel;
            _setupInformationStore = setupInformationStore;
            _navigationService = navigationService;
        }

        public override void Execute(object parameter)
        {
            // Cleared first so that a message from an earlier failed attempt does not remain after
            // a successful retry.
            _versionSelectionViewModel.ErrorMessage = string.Empty;

            try
            {
                // Profiles is assigned only when GetAllProfiles returns, so a failed query leaves
                // the previous list in place.
                _setupInformationStore.CurrentSetupInformation.Profiles = _setupInformationStore.CurrentSetupInformation.ProfileClient.GetAllProfiles();
            }
            catch (ServerNotAvailableException)
            {
                // The specific catches come before the catch for Exception, which would otherwise
                // handle them too. Every catch returns, so no later step runs after a failure.
                _versionSelectionViewModel.ErrorMessage = string.Format("Failed to get profiles for context [{0}].  Web server is not available.", _setupInformationStore.CurrentSetupInformation.ContextDetail);
                return;
            }
            catch (TwsUnauthorizedException)
            {
                _versionSelectionViewModel.ErrorMessage = string.Format("Failed to get profiles for context [{0}].  TWS Credentials are invalid.", _setupInformationStore.CurrentSetupInformation.ContextDetail);
                return;
            }
            catch (Exception)
            {
                // Any other failure gets the generic message, which shows the context detail in
                // its string form.
                _versionSelectionViewModel.ErrorMessage = string.Format("Failed to get profiles for context [{0}].", _setupInformationStore.CurrentSetupInformation.ContextDetail);
                return;
            }

            App.UILogInfo("Updating DalveRio TWS Connect information with context details.");
            // Reached only after the profiles were loaded. The connect manager gets the context
            // details before the version is set on it.
            _setupInformationStore.CurrentSetupInformation.ConnectManager.UpdateConnectManager(_setupInformationStore.CurrentSetupInformation.ContextDetail);
            App.UILogInfo(string.Format("Setting current version to [{0}]", _setupInformationStore.CurrentSetupInformation.SelectedVersion));
            _setupInformationStore.CurrentSetupInformation.ConnectManager.SetCurrentVersion(_setupInformationStore.CurrentSetupInformation.SelectedVersion.ToString());

            // The destination page is fixed by the navigation service injected in the constructor.
            _navigationService.Navigate();
        }
    }
}
