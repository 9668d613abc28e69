/*
 * Exports the hardware profile stored on HardwareSummaryViewModel as indented JSON. The user picks
 * a folder in a dialog that starts at the desktop, and a file named with the current local date is
 * written there.
 */
using Newtonsoft.Json;
using SetupManager.Resources;
using SetupManager.ViewModels;
using System;
using System.IO;
using System.Windows.Forms;

namespace SetupManager.Commands
{
    public class SaveHardwareReportCommand : CommandBase
    {
        #region Fields

        private readonly HardwareSummaryViewModel _viewModel;

        #endregion

        #region Constructor

        public SaveHardwareReportCommand(HardwareSummaryViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        #endregion

        #region Methods

        public override void Execute(object parameter)
        {
            // Only the date goes into the name, so saving twice on the same day to the same folder
            // overwrites the earlier file.
            var defaultFileName = $"HardwareSummary-{DateTime.Now:yyyy-MM-dd}.json";

            var folderBrowserDialog = new FolderBrowserDialog
            {
                RootFolder = Environment.SpecialFolder.Desktop,
                Description = ResourceStrings.ExportFilePath,
                ShowNewFolderButton = false
            };


            // Cancelling or closing the dialog writes nothing.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // If no profile has been stored yet, Json.NET serializes the null value as the
                // literal null.
                var jsonText = JsonConvert.SerializeObject(_viewModel.HardwareProfileInformation, Formatting.Indented);
                var fullFilePath = Path.Combine(folderBrowserDialog.SelectedPath, defaultFileName);

                App.UILogInfo($"Exporting hardware summary to [{fullFilePath}].");

                File.WriteAllText(fullFilePath, jsonText);
            }
        }

        #endregion
    }
}
