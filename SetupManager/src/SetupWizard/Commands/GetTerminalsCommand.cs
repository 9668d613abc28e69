/*
 * Loads the store's unregistered terminals and its profit centers onto the shared setup
 * information, then navigates to the next page. Nothing here catches exceptions, so a failure in
 * either query leaves Execute before navigation, and if the second query fails, the terminal list
 * has already been replaced.
 */
using SetupManager.Commands;
using SetupManager.Services;
using SetupManager.SetupWizard.Stores;

namespace SetupManager.SetupWizard.Commands
{
    public class GetTerminalsCommand : CommandBase
    {
        private readonly SetupInformationStore _setupInformationStore;
        private readonly INavigationService _navigationService;

        public GetTerminalsCommand(SetupInformationStore setupInformationStore, INavigationService navigationService)
        {
            _setupInformationStore = setupInformationStore;
            _navigationService = navigationService;
        }

        public override void Execute(object parameter)
        {
            App.UILogInfo("Querying to get unregistered terminals.");
            _setupInformationStore.CurrentSetupInformation.Terminals = _setupInformationStore.CurrentSetupInformation.TerminalConfigurationClient.GetUnregisteredTerminals();

            App.UILogInfo("Querying to get store profit centers.");
            // The profit center query is called with null, as the async profile loader also does.
            _setupInformationStore.CurrentSetupInformation.ProfitCenters = _setupInformationStore.CurrentSetupInformation.TerminalConfigurationClient.GetProfitCenters(null);
            
            _navigationService.Navigate();
        }
    }
}
