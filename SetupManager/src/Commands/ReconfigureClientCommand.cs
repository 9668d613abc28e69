/*
 * Asks the user a yes/no question and, on Yes, replaces the current view with a progress view
 * model. That view model runs the delete-client-files process and is given the navigation service
 * to use afterwards.
 */
using DalveRio.Pos.ClientInstall;
using SetupManager.Dialogs;
using SetupManager.Resources;
using SetupManager.Services;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.Commands
{
    /// <summary>
    /// After the user confirms, deletes the client files in the progress view, which then hands
    /// over to the given navigation (the setup wizard's login).
    /// </summary>
    public class ReconfigureClientCommand : CommandBase
    {
        private readonly NavigationStore _navigationStore;
        private readonly DeleteClientFilesProcess _deleteClientFilesProcess;
        private readonly INavigationService _navigationService;

        public ReconfigureClientCommand(NavigationStore navigationStore, DeleteClientFilesProcess deleteClientFilesProcess, INavigationService navigationService)
        {
            _navigationStore = navigationStore;
            _deleteClientFilesProcess = deleteClientFilesProcess;
            _navigationService = navigationService;
        }

        public override void Execute(object parameter)
        {
            var answer = new CustomDialogsService().ShowYesNoDialog(ResourceStrings.TitleCaption,
                "Delete this device's client files and set it up again?");
            // Any answer other than Yes returns before logging, so nothing changes.
            if (answer != MessageDialogResult.Yes) return;

            App.UILogInfo("User selected to reconfigure the client.");
            // Sets the store directly rather than through a NavigationService, building the
            // progress view model on the spot; the user's choice is logged first.
            _navigationStore.CurrentViewModel = new SetupProcessViewModel(_deleteClientFilesProcess, _navigationService);
        }
    }
}
