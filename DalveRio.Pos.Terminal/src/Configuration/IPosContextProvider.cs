namespace DalveRio.Pos.Terminal.Configuration
{
    public interface IPosContextProvider : IConfigurationProvider
    {
        /// <summary>
        /// Builds the POS context for the terminal identified by the given attributes.
        /// </summary>
        PosContext GetPosContext(TerminalInstanceAttributes terminalAttributes);
    }
}
