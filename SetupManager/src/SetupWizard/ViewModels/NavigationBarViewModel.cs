/*
 * Model for the wizard's navigation bar, with one instance owned by each page view model. Each
 * page sets the flags, label and commands it needs. Every notifying property raises
 * PropertyChanged, so bound controls update when a page later changes a command or the enabled
 * state.
 */
namespace SetupManager.SetupWizard.ViewModels
{
    using System.Windows.Input;
    using SetupManager.Commands;
    using SetupManager.Resources;
    using SetupManager.ViewModels;

    public class NavigationBarViewModel : ViewModelBase
    {
        private bool _isNextEnabled;
        private bool _isPrevious;
        private bool _isInstall;
        private bool _isNext;
        private bool _isOkay;
        private string _navigationBarLabel;
        private ICommand _navigatePreviousCommand;
        private ICommand _navigateNextCommand;
        private string _okayCaption;

        public NavigationBarViewModel()
        {
            // Cancel defaults to a ShutdownCommand for every page; pages may replace it through
            // the setter.
            CancelCommand = new ShutdownCommand();
        }

        public ICommand NavigatePreviousCommand
        {
            get => _navigatePreviousCommand;
            set
            {
                _navigatePreviousCommand = value;
                OnPropertyChanged(nameof(NavigatePreviousCommand));
            }
        }

        /// <summary>
        /// Pages such as the login page replace this at runtime when their mode changes, so the
        /// notification is needed for the button to pick up the new command.
        /// </summary>
        public ICommand NavigateNextCommand
        {
            get => _navigateNextCommand;
            set
            {
                _navigateNextCommand = value;
                OnPropertyChanged(nameof(NavigateNextCommand));
            }
        }

        /// <summary>
        /// Cancel, Install and Ok are plain auto-properties without change notification, so they
        /// must be assigned before the view binds, as in an object initializer.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        public ICommand InstallCommand { get; set; }

        public ICommand OkCommand { get; set; }

        public bool IsPrevious
        {
            get => _isPrevious;
            set
            {
                _isPrevious = value;
                OnPropertyChanged(nameof(IsPrevious));
            }
        }

        /// <summary>
        /// Pages recompute this after each input change; setting the same value again still raises
        /// PropertyChanged.
        /// </summary>
        public bool IsNextEnabled
        {
            get => _isNextEnabled;
            set
            {
                _isNextEnabled = value;
                OnPropertyChanged(nameof(IsNextEnabled));
            }
        }

        public bool IsNext
        {
            get => _isNext;
            set
            {
                _isNext = value;
                OnPropertyChanged(nameof(IsNext));
            }
        }

        public bool IsInstall
        {
            get => _isInstall;
            set
            {
                _isInstall = value;
                OnPropertyChanged(nameof(IsInstall));
            }
        }

        public bool IsOkay
        {
            get => _isOkay;
            set
            {
                _isOkay = value;
                OnPropertyChanged(nameof(IsOkay));
            }
        }

        public string NavigationBarLabel
        {
            get => _navigationBarLabel;
            set
            {
                _navigationBarLabel = value;
                OnPropertyChanged(nameof(NavigationBarLabel));
            }
        }

        public string OkayCaption
        {
            get => _okayCaption;
            set
            {
                _okayCaption = value;
                OnPropertyChanged(nameof(OkayCaption));
            }
        }
    }
}
