namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// An interface for implementations that provide translated strings to fill the terminal UI.
    /// </summary>
    public interface IIntlTextProvider
    {
        /// <summary>
        /// Gets or Sets the current language used by the system.
        /// </summary>
        string CurrentLanguage { get; set; }

        /// <summary>
        /// Returns the translated string for the specified id. If there is no translation with the specified id,
        /// the default string will be returned. If the default for the string is not set, the id is returned as the value.
        /// </summary>
        /// <param name="id">Control id of translation in Cook.cnl file.</param>
        /// <param name="defaultIfMissing">The default string to be returned if there is no mapping to the id specified.</param>
        /// <returns>The translated string or the default string.</returns>
        string GetText(int id, string defaultIfMissing = null);

        /// <summary>
        /// Returns the translated string for the terminal's badge text based on its enumerated value or the value itself.
        /// </summary>
        /// <param name="id"><see cref="TerminalBadgeType"/>The badge type</param>
        /// <returns></returns>
        string GetBadge(TerminalBadgeType id);

        /// <summary>
        /// Returns the <see cref="TerminalMessage"/> for the specified enumerated type.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>TerminalMessage</returns>
        TerminalMessage GetMessage(TerminalMessageType id);

        /// <summary>
        /// Returns the translated string for the specified id. If there is no translation with the specified id,
        /// the default string will be returned. If the default for the string is not set, the id is returned as the value.
        /// </summary>
        /// <param name="textId">The Message identifier</param>
        string this[int textId] { get; }
    }
}
