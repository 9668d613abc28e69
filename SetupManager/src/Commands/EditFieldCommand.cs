/*
 * Opens the on-screen keyboard for the field passed as the command parameter. It builds a fresh
 * KeyboardViewModel seeded with that field's current text and target, binds its Enter command to
 * close the keyboard on the same view model, and then flags the keyboard open.
 */
using SetupManager.Components;
using SetupManager.ViewModels;
using System.Windows.Controls;

namespace SetupManager.Commands
{
    public class EditFieldCommand<TViewModel> : CommandBase where TViewModel : KeyboardViewModelBase
    {
        private readonly TViewModel _viewModel;

        public EditFieldCommand(TViewModel loginViewModel)
        {
            _viewModel = loginViewModel;
        }

        public override void Execute(object parameter)
        {
            if (parameter is TextBox)
            {
                var tb = parameter as TextBox;
                // A new KeyboardViewModel per call means no text or target carries over from a
                // previously edited field.
                _viewModel.KeyboardViewModel = new KeyboardViewModel
                {
                    EnterCommand = new CloseKeyboardCommand(_viewModel),
                    InputText = tb.Text,
                    IsTextBox = true,
                    TextBox = tb
                };
            }
            else
            {
                // Any parameter other than a TextBox goes through an as cast; if the result is
                // null, reading Password throws a NullReferenceException.
                var pb = parameter as BindablePasswordBox;
                _viewModel.KeyboardViewModel = new KeyboardViewModel
                {
                    EnterCommand = new CloseKeyboardCommand(_viewModel),
                    InputText = pb.Password,
                    IsPasswordBox = true,
                    PasswordBox = pb
                };
            }

            _viewModel.IsKeyboardOpen = true;
        }
    }
}
