/*
 * Wraps an INavigationService as a command. Executing it with any parameter calls Navigate, so the
 * destination is fixed by whichever service was passed to the constructor.
 */
using SetupManager.Services;

namespace SetupManager.Commands
{
    public class NavigateCommand : CommandBase
    {
        #region Fields

        private readonly INavigationService _navigationService;

        #endregion

        #region Constructor 

        public NavigateCommand(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        #endregion

        #region Methods

        public override void Execute(object parameter)
        {
            _navigationService.Navigate();
        }

        #endregion
    }
}
