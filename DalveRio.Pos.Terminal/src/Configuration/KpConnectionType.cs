namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Kitchen printer connection types
    /// </summary>
    public enum KpConnectionType : byte {
        /// <summary>
        /// Values are stored as a byte, so any new value must stay within 0 to 255.
        /// </summary>
        Unknown = 0,
        Server = 1,
        BlackBox = 2,
        Terminal = 3,
        IpPrinter = 4,
    }
}
