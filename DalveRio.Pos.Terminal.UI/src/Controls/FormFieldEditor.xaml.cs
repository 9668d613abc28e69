/*
 * Code-behind for a form-field editor that keeps the caret at the end of the text, focuses
 * whichever input box becomes visible, and hands the entered value to the bound view model on
 * submit.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    /// <summary>
    /// Interaction logic for FormFieldEditor.xaml
    /// </summary>
    public partial class FormFieldEditor : UserControl
    {
        public FormFieldEditor()
        {
            InitializeComponent();
        }

        private void fieldNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The cast throws if DataContext is some other type; a null DataContext skips the
            // caret move.
            var vm = (ViewModels.FormFieldViewModel) DataContext;
            // The caret goes to the length of the model's FieldValue, which puts it after the last
            // character when the box shows that value.
            if (vm != null)
                fieldNameTextBox.CaretIndex = vm.Model.FieldValue.Length;
        }

        /// <summary>
        /// This checks the Visibility property, not the IsVisible value carried in the event
        /// arguments.
        /// </summary>
        private void passwordFieldTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (passwordFieldTextBox.Visibility == Visibility.Visible)
                passwordFieldTextBox.Focus();
        }

        private void fieldNameTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (fieldNameTextBox.Visibility == Visibility.Visible)
                fieldNameTextBox.Focus();
        }

        private void OnSubmitClicked(object sender, RoutedEventArgs e)
        {
            var vm = (ViewModels.FormFieldViewModel) DataContext;
            // For password fields the PasswordBox contents are copied into the model's
            // FieldTextBox first, so OnCompleted finds the entry where plain text entries are
            // kept.
            if (vm.Model.IsPasswordBoxField)
                vm.Model.FieldTextBox.Text = passwordFieldTextBox.Password;

            vm.Model.OnCompleted();
        }
    }
}
