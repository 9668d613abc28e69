using System.Windows;

namespace SetupManager.Dialogs
{
    /// <summary>
    /// Provides a set of methods for displaying modal message dialogs.
    /// </summary>
    public interface IMessageDialogService
    {
        /// <summary>
        /// Displays a modal dialog describing an exceptional circumstance 
        /// encountered when running an operation.
        /// </summary>
        /// <param name="title">Title of modal dialog window.</param>
        /// <param name="message">Error message.</param>
        void ShowErrorDialog(string title, string message);

        /// <summary>
        /// Displays a modal dialog asking the user to make a Yes/No decision
        /// </summary>
        /// <param name="title">Title of modal dialog window.</param>
        /// <param name="message">Message describing the default operation.</param>
        /// <returns><see cref="MessageDialogResult"/></returns>
        MessageDialogResult ShowYesNoDialog(string title, string message);
        
        /// <summary>
        /// Prompts the user for a filename to save to. If the user selects
        /// a filename the ref string filePath will be populated with the
        /// user selected file path; otherwise, the filePath will be empty.
        /// </summary>
        /// <param name="filePath">Ref string variable</param>
        /// <param name="defaultFileName">Default file name</param>
        /// <param name="window">Calling window for modal SaveFileDialog.</param>
        /// <returns>System.Nullable&lt;System.Boolean&gt; where true indicates
        /// a user selection in the SaveFileDialog, false indicates a cancellation,
        /// and null indicates an unexpected result</returns>
        bool? ShowSaveAsDialog(ref string filePath, string defaultFileName, Window window);
    }
}
