/*
 * Holds the view model currently on screen and raises CurrentViewModelChanged on every assignment,
 * even when the same view model is set again, so one shared instance can drive which screen is
 * displayed.
 */
using System;
using SetupManager.ViewModels;

namespace SetupManager.Stores
{
    public class NavigationStore
    {
        private ViewModelBase _currentViewModel;
        public ViewModelBase CurrentViewModel
        {
            get
            {
                return _currentViewModel;
            }

            set
            {
                _currentViewModel = value;
                OnCurrentViewModelChanged();
            }
        }
        public event Action CurrentViewModelChanged; 

        private void OnCurrentViewModelChanged()
        {
            CurrentViewModelChanged?.Invoke();
        }
    }
}
