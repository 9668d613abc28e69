/*
 * Code-behind for the login view that passes two UI events to the LoginViewModel in DataContext.
 * Submitting the on-screen keyboard closes it. Double-clicking the password box passes that box to
 * EditFieldCommand, if one is set. Both handlers need DataContext to be a LoginViewModel.
 */
namespace SetupManager.SetupWizard.Views {
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView : System.Windows.Controls.UserControl {
        public LoginView() {
            InitializeComponent();
        }

        private void KeyboardView_OnSubmitClicked(object sender, System.Windows.RoutedEventArgs e) {
            SetupManager.SetupWizard.ViewModels.LoginViewModel viewModel = DataContext as SetupManager.SetupWizard.ViewModels.LoginViewModel;
            viewModel.IsKeyboardOpen = false;
        }

        private void pbPassword_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            SetupManager.SetupWizard.ViewModels.LoginViewModel viewModel = DataContext as SetupManager.SetupWizard.ViewModels.LoginViewModel;

            viewModel.EditFieldCommand?.Execute(pbPassword);
        }
    }
}
