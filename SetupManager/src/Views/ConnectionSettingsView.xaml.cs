using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SetupManager.ViewModels;
using FocusManager = System.Windows.Input.FocusManager;

namespace SetupManager.Views
{
    public partial class ConnectionSettingsView : UserControl
    {
        public ConnectionSettingsView()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Closing the keyboard only clears the flag on the view model; the bound view reacts to
        /// that.
        /// </summary>
        private void KeyboardView_OnSubmitClicked(object sender, RoutedEventArgs e)
        {
            var vm = (DataContext as ConnectionSettingsViewModel);
            vm.IsKeyboardOpen = false;
        }
        /// <summary>
        /// Only the password box uses this handler, so it is the field passed for editing; the
        /// text boxes pass themselves through their own mouse bindings.
        /// </summary>
        private void TextBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var vm = (DataContext as ConnectionSettingsViewModel);
            vm.EditFieldCommand?.Execute(pbPassword);
        }
    }
}
