/*
 * Modal yes/no prompt with a caller-supplied title and message; Yes makes ShowDialog return true
 * and No makes it return false.
 */
using SetupManager.Services;
using System.Windows;
using System.Windows.Controls;

namespace SetupManager.Views
{
    public partial class YesNoDialog : Window
    {
        public YesNoDialog(string title, string message)
        {
            InitializeComponent();
            Title = title;
            textBlock.Text = message;
        }

        private void ButtonYes_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
        private void ButtonNo_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
