/*
 * Drives a numeric keypad that edits the focused TextBox, and it ignores every other element,
 * including a PasswordBox. Key text replaces the current selection, Backspace removes the
 * character before the caret, and Clear empties the box. Each command property builds a new
 * command object on every read.
 */
using System.Windows.Controls;
using System.Windows.Input;
using DalveRio.Pos.Terminal.UI.Models;
using DalveRio.Pos.Terminal.UI.ViewModels.Commands;
using Prism.Commands;

namespace DalveRio.Pos.Terminal.UI.ViewModels
{
    public class NumPadViewModel
    {
        public NumpadModel Model { get; set; }

        public ICommand ButtonClickCommand => new DelegateCommand<object>(ButtonClick);
        public ICommand CancelCommand
        {
            get
            {
                // RelayCommand ignores the command parameter; each handler works only from the
                // current keyboard focus.
                return new RelayCommand(x => OnCancelCommand());
            }
        }

        public ICommand ClearCommand
        {
            get
            {
                return new RelayCommand(x => OnClearCommand());
            }
        }

        public ICommand BackspaceCommand
        {
            get
            {
                return new RelayCommand(x => OnBackspaceCommand());
            }
        }

        private void OnBackspaceCommand()
        {
            var obj = Keyboard.FocusedElement;
            if (!(obj is TextBox textBox)) return;
            // Does nothing at the start of the text or in an empty box. For example, "123" with
            // the caret at 3 gives "12" with the caret at 2.
            if (string.IsNullOrEmpty(textBox.Text) || textBox.CaretIndex == 0)
                return;
            var oldPosition = textBox.CaretIndex;
            textBox.Text = textBox.Text.Remove(textBox.CaretIndex - 1, 1);
            textBox.CaretIndex = oldPosition - 1;
        }

        public NumPadViewModel()
        {
            Model = new NumpadModel();
            Model.CreateButtons();
        }

        public void ButtonClick(object parameter)
        {
            var obj = Keyboard.FocusedElement;
            if (!(obj is TextBox textBox)) return;
            var textToModify = textBox.Text;
            var startPosition = textBox.SelectionStart;
            var firstPartOfText = textToModify.Substring(0, textBox.SelectionStart);
            var secondPartOfText = textToModify.Substring(textBox.SelectionStart + textBox.SelectionLength, textToModify.Length - firstPartOfText.Length - textBox.SelectionLength);
            textBox.Text = firstPartOfText + parameter.ToString() + secondPartOfText;
            // Advances the caret by the inserted length, so multi-character keys work. For
            // example, "12" with the caret at 2 and key "00" gives "1200" with the caret at 4.
            textBox.SelectionStart = startPosition + parameter.ToString().Length;
        }

        /// <summary>
        /// Clear empties the focused box whenever it holds text, wherever the caret is.
        /// </summary>
        void OnClearCommand ()
        {
            var obj = Keyboard.FocusedElement;
            if (!(obj is TextBox textBox)) return;
            if (string.IsNullOrEmpty(textBox.Text))
                return;
            textBox.Text = string.Empty;
        }

        void OnCancelCommand ()
        {

        }
    }
}
