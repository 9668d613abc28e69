namespace SetupManager.Dialogs
{
    /// <summary>
    /// Encapsulates the possible results of a modal message dialog.
    /// </summary>
    public enum MessageDialogResult
    {
        /// <summary>
        /// Only two results exist; a closed dialog must map to one of them.
        /// </summary>
        Yes,
        No
    }
}
