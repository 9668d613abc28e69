/*
 * Drives an on-screen keyboard that edits whichever control has keyboard focus. Keys go to a
 * PasswordBox as simulated text input and to a TextBox by rewriting its Text and then restoring
 * the caret. Any other focused element is ignored. Each command property returns a new
 * DelegateCommand on every read, and shift state lives in KeyboardModel, which relabels its
 * buttons when it is toggled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DalveRio.Pos.Terminal.UI.Models;
using Prism.Commands;

namespace DalveRio.Pos.Terminal.UI.ViewModels
{
    public class KeyboardViewModel
    {
        public Visibility visibility;
        public KeyboardModel Model { get; set; }

        public ICommand ButtonClickCommand => new DelegateCommand<object>(ButtonClick);
        public ICommand ShiftCommand => new DelegateCommand<object>(ShiftClick);
        public ICommand DeleteCommand => new DelegateCommand<object>(DeleteClick);
        public ICommand SpaceCommand => new DelegateCommand<object>(SpaceClick);
        public ICommand TabCommand => new DelegateCommand<object>(TabClick);

        private void TabClick(object obj)
        {
            // Moves focus to the next element in tab order from the currently focused element.
            if (!(Keyboard.FocusedElement is UIElement element)) return;
            TraversalRequest t = new TraversalRequest(FocusNavigationDirection.Next);
            element.MoveFocus(t);
        }

        /// <summary>
        /// Buttons are created once here. ShiftClick only relabels them afterwards.
        /// </summary>
        public KeyboardViewModel()
        {
            Model = new KeyboardModel();
            Model.CreateButtons();
        }

        public void ButtonClick(object parameter)
        {
            var obj = Keyboard.FocusedElement;
            // Does nothing if nothing has keyboard focus.
            if (obj?.GetType().ToString() == "System.Windows.Controls.PasswordBox")
            {
                if (!(obj is PasswordBox passwordbox)) return;
                // A PasswordBox exposes no caret or selection, so the key is sent as text input
                // and typed where the box's own caret is.
                TextCompositionManager.StartComposition(new TextComposition(InputManager.Current, passwordbox, parameter.ToString()));
            }
            else
            {
                if (!(obj is TextBox textBox)) return;
                var textToModify = textBox.Text;
                var startPosition = textBox.SelectionStart;
                var firstPartOfText = textToModify.Substring(0, textBox.SelectionStart);
                // Replaces the selection with the key text. For example, with "abcd",
                // SelectionStart 1 and SelectionLength 2, the text parts are "a" and "d", and key
                // "X" gives "aXd".
                var secondPartOfText = textToModify.Substring(textBox.SelectionStart + textBox.SelectionLength, textToModify.Length - firstPartOfText.Length - textBox.SelectionLength);
                textBox.Text = firstPartOfText + parameter.ToString() + secondPartOfText;
                // Moves the caret one position, which assumes each key inserts a single character.
                textBox.SelectionStart = startPosition + 1;
            }
        }

        public void ShiftClick(object parameter)
        {
            Model.ShiftEnabled = !Model.ShiftEnabled;
            Model.ChangeButtonsContent();
        }

        public void DeleteClick(object parameter)
        {
            var obj = Keyboard.FocusedElement;
            if (obj?.GetType().ToString() == "System.Windows.Controls.PasswordBox")
            {
                if (!(obj is PasswordBox passwordbox)) return;
                if (passwordbox.Password.Length == 0) return;
                // Always removes the last character, whatever the caret position. For example,
                // "abc" is cleared and "ab" is typed back in.
                string modifiedText = passwordbox.Password.Remove(passwordbox.Password.Length - 1, 1);
                passwordbox.Clear();
                TextCompositionManager.StartComposition(new TextComposition(InputManager.Current, passwordbox, modifiedText));
            }
            else
            {
                if (!(obj is TextBox textBox)) return;
                if (string.IsNullOrEmpty(textBox.Text) || textBox.CaretIndex == 0)
                    return;
                var oldPosition = textBox.CaretIndex;
                // Removes the character before the caret, and the old index minus one is restored
                // because reassigning Text moves the caret. For example, "abc" with the caret at 2
                // gives "ac" with the caret at 1.
                textBox.Text = textBox.Text.Remove(textBox.CaretIndex-1, 1);
                textBox.CaretIndex = oldPosition - 1;
            }
        }

        public void SpaceClick(object parameter)
        {
            var obj = Keyboard.FocusedElement;
            if (obj?.GetType().ToString() == "System.Windows.Controls.PasswordBox")
            {
                if (!(obj is PasswordBox passwordbox)) return;
                TextCompositionManager.StartComposition(new TextComposition(InputManager.Current, passwordbox, " "));
            }
            else
            {
                if (!(obj is TextBox textBox)) return;
                // Adds no space to an empty box. Otherwise it appends at the end regardless of the
                // caret and moves the caret to the end.
                if (string.IsNullOrEmpty(textBox.Text))
                    return;
                textBox.Text += " ";
                textBox.CaretIndex = textBox.Text.Length;
            }
        }

        /// <summary>
        /// Stores the value in the public visibility field without raising any change notification,
        /// so bound views see only the value present when they read it.
        /// </summary>
        public Visibility Visibility { 
            get
            {
                return visibility;
            } 
            set
            {
                visibility = value;
            } 
        }
    }
}
