/*
 * Base for the setup wizard's async commands. It holds the navigation service and setup store,
 * which derived constructors assign, and provides the TPG terminal download. That download finds
 * the requested terminal among the unregistered terminals and checks that its primary profit
 * center exists in the back end's list. It then stores both in the setup information and saves
 * their ids to the CMOS state.
 */
using System;
using System.Linq;

using SetupManager.Commands;
using SetupManager.Services;
using SetupManager.SetupWizard.Stores;

using DalveRio.Pos.Domain.Boxcars.Configuration;

namespace SetupManager.SetupWizard.Commands
{
   /// <summary>
   /// Base class for all setup wizard commands.
   /// </summary>
   public abstract class SetupWizardAsyncCommandBase : AsyncCommandBase
   {
      /// <summary>
      /// Left null until a derived constructor assigns it.
      /// </summary>
      protected INavigationService _navigationService;
      protected SetupInformationStore _setupInformationStore;

      protected void DownloadTpgTerminalConfiguration(Int32 terminalId)
      {
         // Get current terminal configuration.
         App.UILogInfo("Querying for unregistered terminals.");
         // Only unregistered terminals are searched. An unknown id throws, and the calling command
         // shows the message.
         var terminal = _setupInformationStore.CurrentSetupInformation.TerminalConfigurationClient.GetUnregisteredTerminals().FirstOrDefault(t => t.Id == terminalId);
         if (terminal == null)
            throw new InvalidOperationException($"Terminal by ID {terminalId} not found in back end.");
         _setupInformationStore.CurrentSetupInformation.Terminal = terminal;

         // Determine if primary profit center actually exists.
         App.UILogInfo("Querying for store profit centers.");
         // First throws if the terminal has no profit center marked primary.
         var primaryProfitCenter = terminal.ProfitCenters.First(p => p.IsPrimary);
         var profitCenter = _setupInformationStore.CurrentSetupInformation.TerminalConfigurationClient.GetProfitCenters(null).FirstOrDefault(p => p.Id == primaryProfitCenter.ProfitCenterId);
         if (profitCenter == null)
            throw new InvalidOperationException($"Profit center by ID {primaryProfitCenter.ProfitCenterId} not found in back end.");
         _setupInformationStore.CurrentSetupInformation.ProfitCenter = profitCenter;

         // Update cmos.dat with terminal and profit center identifiers.
         App.UILogInfo($"Updating CMOS.DAT with terminal ID [{terminal.Id}] and profit center ID [{primaryProfitCenter.ProfitCenterId}]");
         // Reads the terminal and profit center from the setup information, so both assignments
         // above must come before it.
         WriteCmosFile();
      }

      /// <summary>
      /// Updates the CMOS.DAT file with the terminal and profit center identifiers.
      /// </summary>
      private void WriteCmosFile()
      {
         TerminalCmosStateProvider.Instance.ProfitCenterId = _setupInformationStore.CurrentSetupInformation.ProfitCenter.Id;
         TerminalCmosStateProvider.Instance.TerminalId = _setupInformationStore.CurrentSetupInformation.Terminal.Id;
         App.UILogInfo($"Updating cmos.dat with terminal/profit center [{_setupInformationStore.CurrentSetupInformation.Terminal.Id}/{_setupInformationStore.CurrentSetupInformation.ProfitCenter.Id}]");
         // Saved only after both ids have been set on the shared provider.
         TerminalCmosStateProvider.Instance.Save();
      }
   }
}
