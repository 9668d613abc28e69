/*
 * Modal dialog listing open processes; Cancel makes ShowDialog return false and Retry makes it
 * return true.
 */
using SetupManager.Services;
using SetupManager.ViewModels;
using System.Windows;

namespace SetupManager.Views
{
    public partial class OpenProcessesDialog : Window
    {

        /// <summary>
        /// This constructor sets no DataContext, so the bindings stay empty unless one is assigned
        /// later.
        /// </summary>
        public OpenProcessesDialog()
        {
            InitializeComponent();
        }

        public OpenProcessesDialog(OpenProcessesDialogViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void ButtonRetry_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
