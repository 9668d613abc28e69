namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Available Software Management Interfaces between Restaurant and Kiosk parts
    /// </summary>
    public enum SoftwareManagementInterfacesDto : byte
    {
        /// <summary>
        /// Unknown software
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// POS Terminal
        /// </summary>
        PosTerminal = 1,

        /// <summary>
        /// Interface Server
        /// </summary>
        InterfaceServer = 2,

        /// <summary>
        /// Buy Kiosk
        /// </summary>
        BuyKiosk = 50,

        /// <summary>
        /// Galley Display
        /// </summary>
        GalleyDisplay = 70
    }
}
