/*
 * Loops over a modal dialog of running client apps, reading the list again after each
 * confirmation, and navigates on only when the list comes back empty.
 */
using DalveRio.Pos.ClientInstall;
using SetupManager.Resources;
using SetupManager.Services;
using SetupManager.ViewModels;
using SetupManager.Views;

namespace SetupManager.Commands
{
    /// <summary>
    /// Starts the client upgrade once no client application that the upgrade replaces is running;
    /// the user closes them and retries, or cancels the upgrade.
    /// </summary>
    public class UpgradeClientCommand : CommandBase
    {
        private readonly string _version;
        private readonly INavigationService _navigationService;

        public UpgradeClientCommand(string version, INavigationService navigationService)
        {
            _version = version;
            _navigationService = navigationService;
        }

        public override void Execute(object parameter)
        {
            App.UILogInfo($"User selected to upgrade the client to version [{_version}].");

            var runningApps = UpgradeHelpers.GetRunningClientApps();
            // The list is read again after each dialog, so Ok with apps still open shows the
            // dialog again with the new list; an empty first read skips the dialog entirely.
            while (runningApps.Count > 0)
            {
                var dialogViewModel = new OpenProcessesDialogViewModel(ResourceStrings.TitleCaption,
                    $"Close these applications to upgrade to version {_version}:", runningApps);
                // Any result but true, null included, counts as cancel and ends the command
                // without navigating.
                if (new OpenProcessesDialog(dialogViewModel).ShowDialog() != true)
                {
                    App.UILogWarn($"Upgrade cancelled while [{string.Join(", ", runningApps)}] were running.");
                    return;
                }

                runningApps = UpgradeHelpers.GetRunningClientApps();
            }

            _navigationService.Navigate();
        }
    }
}
