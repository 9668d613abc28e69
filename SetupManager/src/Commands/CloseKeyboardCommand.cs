/*
 * Closes the on-screen keyboard by clearing IsKeyboardOpen on the view model given at
 * construction; the parameter is ignored.
 */
using SetupManager.ViewModels;
using System.Windows.Controls;

namespace SetupManager.Commands
{
    public class CloseKeyboardCommand : CommandBase
    {
        private readonly KeyboardViewModelBase _ViewModel;

        public CloseKeyboardCommand(KeyboardViewModelBase viewModel)
        {
            _ViewModel = viewModel;
        }

        public override void Execute(object parameter)
        {
            _ViewModel.IsKeyboardOpen = false;
        }
    }
}
