/*
 * Keeps a password box's HasTextProperty equal to whether it holds any characters, for as long as
 * this attached flag is true on that box.
 */
using System.Windows;
using System.Windows.Controls;

namespace SetupManager.AttachedProperties
{
    public class MonitorPasswordProperty : BaseAttachedProperty<MonitorPasswordProperty, bool>
    {
        #region Methods

        public override void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is PasswordBox passwordBox)) return;

            // Detaching first means a repeated true value never subscribes the handler twice, and
            // a false value leaves it detached.
            passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;

            if ((bool)e.NewValue)
            {
                // Set once on enabling so the flag is correct before the first edit.
                HasTextProperty.SetValue(passwordBox, IsNotEmpty(passwordBox));
                passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
            }
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            HasTextProperty.SetValue((PasswordBox)sender, IsNotEmpty((PasswordBox)sender));
        }

        private bool IsNotEmpty(PasswordBox passwordBox)
        {
            return passwordBox.SecurePassword.Length > 0;
        }

        #endregion
    }
}
