namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Profile Type DTO object
    /// </summary>
    public enum ProfileTypeDto
    {
        /// <summary>
        /// Win32/Dos POS Terminal
        /// </summary>
        WtaTerminal = 2,

        /// <summary>
        /// Interface Server
        /// </summary>
        InterfaceServer = 4,

        /// <summary>
        /// Kiosk
        /// </summary>
        Kiosk = 50,

        /// <summary>
        /// Device Agnostic Kiosk
        /// </summary>
        DeviceAgnostic = 60,

        /// <summary>
        /// Galley Display
        /// </summary>
        GalleyDisplay = 70
    }
}
