/*
 * Drives the setup progress screen through a status message, a progress value with its maximum,
 * and two commands. InstallCommand wraps the setup process and the optional navigation service and
 * receives this view model so it can update these properties; CancelCommand asks the user to
 * confirm and then ends the application.
 */
using System.Windows.Input;
using DalveRio.Pos.ClientInstall;
using Prism.Commands;
using SetupManager.Commands;
using SetupManager.Dialogs;
using SetupManager.Resources;
using SetupManager.Services;

namespace SetupManager.ViewModels
{
    public class SetupProcessViewModel : ViewModelBase
    {
        /// <summary>
        /// Before any update the screen shows this text with progress at 3 of 5.
        /// </summary>
        private string _statusMessage = "Initializing client setup process...";
        private int _currentProgressValue = 3;
        private int _maximumProgressValue = 5;

        /// <summary>
        /// naviationService defaults to null when omitted and is passed to InstallCommand as is.
        /// </summary>
        public SetupProcessViewModel(SetupManagerBaseProcess setupManagerProcess,
            INavigationService naviationService = null)
        {
            CancelCommand = new DelegateCommand<object>(Cancel);
            InstallCommand = new InstallCommand(this, setupManagerProcess, naviationService);
        }

        public string StatusMessage
        {
            get => _statusMessage;
            set
            {
                if (value == _statusMessage) return;
                _statusMessage = value;
                OnPropertyChanged(nameof(StatusMessage));
            }
        }

        public string VersionLabel => App.FileVersion.ToString();
        

        /// <summary>
        /// On Yes the whole application shuts down with exit code 0; any other answer returns
        /// without changing anything.
        /// </summary>
        private void Cancel(object obj)
        {
            var dialogsService = new CustomDialogsService();
            var diaResult = dialogsService.ShowYesNoDialog(ResourceStrings.TitleCaption, ResourceStrings.CancelSetupPrompt);
            if (diaResult == MessageDialogResult.Yes)
            {
                System.Windows.Application.Current.Shutdown(0);
            }
        }

        public ICommand CancelCommand { get; set; }

        public int CurrentProgressValue
        {
            get => _currentProgressValue;
            set
            {
                // Unchanged values return early so bindings receive no redundant notifications.
                if (value == _currentProgressValue) return;
                _currentProgressValue = value;
                OnPropertyChanged(nameof(CurrentProgressValue));
            }
        }

        public ICommand InstallCommand { get; }

        public int MaximumProgressValue
        {
            get => _maximumProgressValue;
            set
            {
                if (value == _maximumProgressValue) return;
                _maximumProgressValue = value;
                OnPropertyChanged(nameof(MaximumProgressValue));
            }
        }
    }
}
