/*
 * Root view model that exposes the NavigationStore's current view model and re-raises a change for
 * CurrentViewModel whenever the store reports a switch.
 */
using SetupManager.Stores;

namespace SetupManager.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private readonly NavigationStore _navigationStore;

        /// <summary>
        /// Read straight from the store, so it never holds a stale copy.
        /// </summary>
        public ViewModelBase CurrentViewModel => _navigationStore.CurrentViewModel;

        public MainViewModel(NavigationStore navigationStore)
        {
            _navigationStore = navigationStore;

            // The subscription is never removed, so the store keeps this view model reachable for
            // as long as the store lives.
            _navigationStore.CurrentViewModelChanged += OnCurrentViewModelChanged;
        }

        private void OnCurrentViewModelChanged()
        {
            OnPropertyChanged(nameof(CurrentViewModel));
        }
    }
}
