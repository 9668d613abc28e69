namespace DalveRio.Pos.Utilities.Configuration
{
    /// <summary>
    /// Stored as a byte, so every value must be within 0 to 255.
    /// </summary>
    public enum ProfileType : byte
    {
        Unknown = 0,
        PosTerminal = 1,
        InterfaceServer =2,
        BuyKiosk =50,
        GalleyDisplay = 70,

        // Names the callers use for the types above.
        Terminal = PosTerminal,
        PosClient = PosTerminal,
        PosApplication = PosTerminal,
        Pos = PosTerminal,
        Gateway = InterfaceServer,

        // Device types that the server's list does not hold.
        Mobile = 3,
        RCP = 4,
        /// <summary>
        /// A device set up without a profile (profile id 0).
        /// </summary>
        pelreToLaunch = 5
    }
}
