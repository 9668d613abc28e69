/*
 * View model for a loading screen with one notifying IsLoading flag.
 */
using SetupManager.Commands;
using SetupManager.Stores;

namespace SetupManager.ViewModels
{
    public class LoadingScreenViewModel : ViewModelBase
    {
        private bool _isLoading;
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        public LoadingScreenViewModel()
        {
            // The screen starts in the loading state as soon as it is created.
            IsLoading = true;
        }
    }
}
