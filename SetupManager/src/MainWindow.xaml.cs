/*
 * Hosts the main views and shuts the application down when it closes, which App needs because it
 * uses explicit shutdown.
 */
using SetupManager.ViewModels;
using System;
using System.Windows;

namespace SetupManager
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // App replaces this with a MainViewModel through its object initializers.
            DataContext = new MainWindowViewModel();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Application.Current.Shutdown(0);
        }
    }
}
