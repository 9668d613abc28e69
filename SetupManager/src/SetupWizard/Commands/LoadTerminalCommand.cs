/*
 * Completes terminal setup once a terminal is chosen. It finds that terminal's primary profit
 * center and matches it to a profit center detail in the store-wide list. It then writes the
 * terminal and profit center ids into the CMOS state, saves it and navigates. Any exception,
 * including one caused by a missing primary or a missing matching detail, is logged and shown with
 * its message, and the page stays where it is.
 */
using DalveRio.Pos.Domain.Boxcars.Configuration;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using SetupManager.Commands;
using SetupManager.Services;
using SetupManager.SetupWizard.Stores;
using SetupManager.SetupWizard.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SetupManager.SetupWizard.Commands
{
    public class LoadTerminalCommand : AsyncCommandBase
    {
        private readonly TerminalSelectionViewModel _terminalSelectionViewModel;
        private readonly SetupInformationStore _setupInformationStore;
        private readonly INavigationService _navigationService;

        public LoadTerminalCommand(TerminalSelectionViewModel terminalSelectionViewModel, SetupInformationStore setupInformationStore, INavigationService navigationService)
        {
            _terminalSelectionViewModel = terminalSelectionViewModel;
            _setupInformationStore = setupInformationStore;
            _navigationService = navigationService;
        }

        protected override async Task ExecuteAsync(object parameter)
        {
            _terminalSelectionViewModel.IsLoading = true;
            _terminalSelectionViewModel.ErrorMessage = string.Empty;

            try
            {
                // Default is to set up the terminal with the device's primary profit center.
                var primaryProfitCenter = _setupInformationStore.CurrentSetupInformation.Terminal.ProfitCenters.Find(p => p.IsPrimary);
                // The primary entry is matched by id against the detail list loaded earlier. A
                // missing match leaves null, and the later dereference then throws inside this
                // try.
                var profitCenterDetail = _setupInformationStore.CurrentSetupInformation.ProfitCenters.FirstOrDefault(p => p.Id == primaryProfitCenter.ProfitCenterId);
                _setupInformationStore.CurrentSetupInformation.ProfitCenter = profitCenterDetail;

                // The CMOS write runs on the thread pool. ConfigureAwait(true) brings the
                // continuation back so the view model can be updated afterwards.
                await Task.Run(() => WriteCmosFile()).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Log.Error("Failed to load terminal configuration.", ex);
                // The exception's own message is appended so the user sees the specific cause.
                _terminalSelectionViewModel.ErrorMessage = string.Format("Failed to load terminal configuration: {0}", ex.Message);
                _terminalSelectionViewModel.IsLoading = false;
                return;
            }

            // The loading flag is cleared before navigation, which happens only after the CMOS
            // file was saved.
            _terminalSelectionViewModel.IsLoading = false;
            _navigationService.Navigate();
        }

        private void WriteCmosFile()
        {
            // Both ids are set on the shared instance before Save, so the saved state holds the
            // terminal and profit center as a pair.
            TerminalCmosStateProvider.Instance.ProfitCenterId = _setupInformationStore.CurrentSetupInformation.ProfitCenter.Id;
            TerminalCmosStateProvider.Instance.TerminalId = _setupInformationStore.CurrentSetupInformation.Terminal.Id;

            App.UILogInfo(string.Format("Updating cmos.dat with terminal/profit center [{0}/{1}]", _setupInformationStore.CurrentSetupInformation.Terminal.Id, _setupInformationStore.CurrentSetupInformation.ProfitCenter.Id));

            TerminalCmosStateProvider.Instance.Save();
        }
    }
}
