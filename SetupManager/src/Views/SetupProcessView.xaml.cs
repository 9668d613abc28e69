/*
 * Starts the installation as soon as the setup process view has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using SetupManager.ViewModels;

namespace SetupManager.Views
{
    public partial class SetupProcessView : UserControl
    {
        public SetupProcessView()
        {
            InitializeComponent();
        }

        private void SetupProcessView_OnLoaded(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as SetupProcessViewModel;
            // The null-conditional skips the call when the DataContext is not a
            // SetupProcessViewModel; the command receives no parameter.
            vm?.InstallCommand.Execute(null);
        }
    }
}
