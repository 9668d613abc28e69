/*
 * Base for view models with an on-screen keyboard: it carries the edit-field command, an
 * open/closed flag and the keyboard view model, and each setter raises a change notification.
 */
using System.Windows.Input;

namespace SetupManager.ViewModels
{
    public class KeyboardViewModelBase : ViewModelBase
    {
        /// <summary>
        /// The setter is protected, so only derived view models assign the command that opens a
        /// field for editing.
        /// </summary>
        public ICommand EditFieldCommand { get; protected set; }

        bool _isKeyboardOpen;
        public bool IsKeyboardOpen
        {
            get { return _isKeyboardOpen; }
            set { _isKeyboardOpen = value; OnPropertyChanged("IsKeyboardOpen"); }
        }

        KeyboardViewModel _keyboardViewModel;
        public KeyboardViewModel KeyboardViewModel
        {
            get { return _keyboardViewModel; }
            set { _keyboardViewModel = value; OnPropertyChanged("KeyboardViewModel"); }
        }
    }
}
