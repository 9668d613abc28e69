/*
 * Modal error dialog showing a caller-supplied title and message, with an OK button captioned from
 * the localized "Ok" text for the current culture.
 */
using System.Globalization;
using System.Windows;
using DalveRio.Internationalization;

namespace SetupManager.Views
{
    public partial class ErrorDialogView : Window
    {
        public ErrorDialogView(string title,string message)
        {
            InitializeComponent();
            okButton.Content = GenericIntlTextProvider.Instance.GetText(CultureInfo.CurrentCulture.Name, "Ok");
            Title = title;
            textBlock.Text = message;
        }

        private void ButtonOkay_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
