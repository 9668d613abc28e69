namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// This enum represents the service SMU Interfaces available on the DalveRio POS system.
    /// </summary>
    public enum SmuInterfaces : short
    {
        /// <summary>
        /// MVP Terminal interface
        /// </summary>
        MvpTerminal = 2,

        /// <summary>
        /// Win32 POS Terminal
        /// </summary>
        Win32Terminal = 0,

        /// <summary>
        /// Dos Terminal
        /// </summary>
        DosTerminal = 1,

        /// <summary>
        /// Kitchen printer interface.
        /// </summary>
        KitchenPrinterService = 2006,

        /// <summary>
        /// PMS vintage interface
        /// </summary>
        PmsVintage = 2007,

        /// <summary>
        /// Labor scheduling and task management interface
        /// </summary>
        LssService = 2050,

        /// <summary>
        /// Galley Display interface
        /// </summary>
        GalleyDisplay = 3006

    }
}
