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
        GalleyDisplay = 70
    }
}
