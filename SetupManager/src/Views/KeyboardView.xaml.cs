/*
 * On-screen keyboard view holding a text box and a password box. Whichever box becomes visible
 * takes focus with the caret at its end, layout passes pull focus back unless a button has it, and
 * the inner keyboard's submit click is re-raised as this view's OnSubmitClicked event.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FocusManager = System.Windows.Input.FocusManager;

namespace SetupManager.Views
{
    public partial class KeyboardView : UserControl
    {
        public KeyboardView()
        {
            InitializeComponent();
            LayoutUpdated += KeyboardView_LayoutUpdated;
        }

        /// <summary>
        /// Runs after every layout pass: unless the focused element's type is exactly Button (a
        /// subclass does not match), the password box is asked to move focus to the first element
        /// in traversal order.
        /// </summary>
        private void KeyboardView_LayoutUpdated(object sender, EventArgs e)
        {
            var tRequest = new TraversalRequest(FocusNavigationDirection.First);
            var focusedElement = Keyboard.FocusedElement as UIElement;
            if (focusedElement != null)
            {
                if (focusedElement.GetType() != typeof(Button))
                    keyboardPasswordBox.MoveFocus(tRequest);
            }
        }

        public event RoutedEventHandler OnSubmitClicked;

        private void AlphaKeyboardControl_OnSubmitClicked(object sender, RoutedEventArgs e)
        {
            // The original sender and event args are passed through unchanged.
            OnSubmitClicked?.Invoke(sender, e);
        }

        private void textBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(keyboardTextBox.IsVisible)
            {
                keyboardTextBox.Focus();
                keyboardTextBox.CaretIndex = keyboardTextBox.Text.Length;
            }
        }

        private void passwordBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (keyboardPasswordBox.IsVisible)
            {
                keyboardPasswordBox.Focus();
                // With Password "ABC" this selects from index 3 with length 0, an empty selection
                // that places the caret after the last character.
                SetSelection(keyboardPasswordBox.passwordBox, keyboardPasswordBox.Password.Length, 0);
            }
        }

        private void SetSelection(System.Windows.Controls.PasswordBox passwordBox, int start, int length)
        {
            // PasswordBox has no public selection method, so its non-public instance Select is
            // found and invoked by reflection.
            passwordBox.GetType().GetMethod("Select",
                BindingFlags.Instance | BindingFlags.NonPublic).Invoke(passwordBox, new object[] { start, length });
        }
    }
}
