namespace DalveRio.Pos.Terminal.OrderLogic
{
    /// <summary>
    /// Error codes of the terminal messages that the kitchen jobs raise.
    /// </summary>
    public enum IgTerminalMessages
    {
        /// <summary>
        /// A configuration record the job needs was not found.
        /// </summary>
        MSG_ERROR_CODE_CONFIG_XPATH_FAILED = 1
    }
}
