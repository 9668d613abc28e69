namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Loads text by id.
    /// </summary>
    public interface ITerminalIntlText {
        /// <summary>
        /// Gets text by id.
        /// </summary>
        /// <param name="intlTextId">text id</param>
        /// <param name="language">language key</param>
        /// <returns></returns>
        string GetText(int intlTextId, string language);
    }
}
