/*
 * Backs the hardware summary screen, which shows name/value rows in Items along with a
 * HardwareProfileInformation object, a loading flag and an error message. The navigation bar's OK
 * is captioned Export and runs SaveHardwareReportCommand with this view model. Cancel switches the
 * NavigationStore back to the HomeViewModel passed in. Here IsLoading only raises its own
 * notification and drives nothing else.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DalveRio.Pos.ClientInstall;
using SetupManager.Commands;
using SetupManager.Services;
using SetupManager.SetupWizard.ViewModels;
using SetupManager.Stores;

namespace SetupManager.ViewModels
{
    public class HardwareSummaryViewModel : ViewModelBase
    {
        private readonly HomeViewModel _targetViewModel;
        private readonly NavigationStore _navigationStore;
        private bool _isLoading;
        /// <summary>
        /// Starts as an empty collection so bindings have a list before any data arrives; replacing
        /// the whole collection through the setter raises a change notification for Items.
        /// </summary>
        private ObservableCollection<InfoDisplayViewModel> _items = new ObservableCollection<InfoDisplayViewModel>();

        public HardwareSummaryViewModel(HomeViewModel targetViewModel, NavigationStore navigationStore)
        {
            _targetViewModel = targetViewModel;
            _navigationStore = navigationStore;
            ErrorMessageViewModel = new MessageViewModel();
            // Starts true; other code has to clear it once the rows are filled.
            IsLoading = true;
            NavigationBarViewModel = new NavigationBarViewModel()
            {
                IsOkay = true,
                NavigationBarLabel = App.FileVersion.ToString(),
                OkayCaption = Resources.ResourceStrings.Export,
                OkCommand = CreateSaveReportCommand(),
                CancelCommand = CreateCancelCommand()
            };
        }

        private ICommand CreateSaveReportCommand()
        {
            // The command receives this view model itself, so it can read Items and
            // HardwareProfileInformation when it runs.
            return new SaveHardwareReportCommand(this);
        }

        /// <summary>
        /// Exposes the home screen instance to code that holds only this view model.
        /// </summary>
        public HomeViewModel HomeViewModel => _targetViewModel;

        public NavigationBarViewModel NavigationBarViewModel { get; }

        private ICommand CreateCancelCommand()
        {
            // Returns the stored HomeViewModel rather than creating one, so the home screen keeps
            // its state.
            var navigationService =
                new NavigationService<HomeViewModel>(_navigationStore,
                    () => _targetViewModel);

            return new NavigateCommand(navigationService);
        }

        public ObservableCollection<InfoDisplayViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                OnPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification, so a view bound to it won't refresh
        /// when it is reassigned.
        /// </summary>
        public HardwareProfileInformation HardwareProfileInformation { get; set; }

        public MessageViewModel ErrorMessageViewModel { get; set; }

        public string ErrorMessage
        {
            set => ErrorMessageViewModel.Message = value;
        }
    }
}
