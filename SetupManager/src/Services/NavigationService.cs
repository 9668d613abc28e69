using System;
using SetupManager.Stores;
using SetupManager.ViewModels;

namespace SetupManager.Services
{
    /// <summary>
    /// Implementation for the <see cref="INavigationService"/> to setup view navigation via view models
    /// </summary>
    /// <typeparam name="TViewModel"></typeparam>
    public class NavigationService<TViewModel> : INavigationService where TViewModel : ViewModelBase
    {
        private readonly NavigationStore _navigationStore;
        private readonly Func<TViewModel> _createViewModel;

        public NavigationService(NavigationStore navigationStore, Func<TViewModel> createViewModel)
        {
            _navigationStore = navigationStore;
            _createViewModel = createViewModel;
        }

        /// <summary>
        /// Calls the factory on every navigation. A factory that returns a stored instance brings
        /// back that same screen with its state; otherwise the screen is rebuilt.
        /// </summary>
        public void Navigate()
        {
            _navigationStore.CurrentViewModel = _createViewModel();
        }
    }
}
