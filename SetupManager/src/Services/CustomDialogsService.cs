using System.IO;
using System.Windows;
using Microsoft.Win32;
using SetupManager.Dialogs;
using SetupManager.Views;

namespace SetupManager.Services
{
    /// <summary>
    /// Shows the application's own modal dialogs: <see cref="ErrorDialogView"/>,
    /// <see cref="YesNoDialog"/> and the standard save-as dialog.
    /// </summary>
    public class CustomDialogsService : IMessageDialogService
    {
        public void ShowErrorDialog(string title, string message)
        {
            new ErrorDialogView(title, message).ShowDialog();
        }

        /// <summary>
        /// Closing the dialog without an answer counts as No.
        /// </summary>
        public MessageDialogResult ShowYesNoDialog(string title, string message)
        {
            return new YesNoDialog(title, message).ShowDialog() == true
                ? MessageDialogResult.Yes
                : MessageDialogResult.No;
        }

        public bool? ShowSaveAsDialog(ref string filePath, string defaultFileName, Window window)
        {
            var dialog = new SaveFileDialog
            {
                FileName = defaultFileName,
                DefaultExt = Path.GetExtension(defaultFileName)
            };
            var result = dialog.ShowDialog(window);
            filePath = result == true ? dialog.FileName : string.Empty;
            return result;
        }
    }
}
