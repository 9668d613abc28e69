namespace DalveRio.Pos.ClientInstall
{
    /// <summary>
    /// Indicates which server is being attempted to install (preprocessed) against.
    /// </summary>
    /// <seealso cref="T:DalveRio.Pos.Terminal.ServiceChannels.Csi.idx_cfg_interface_csi" />
    public enum SoftwareManagementInterfaces : byte
    {
        /// <summary>
        /// Values are stored as a byte; BuyKiosk is pinned to 50, so existing numeric values must
        /// not change.
        /// </summary>
        Unknown,
        PosTerminal,
        InterfaceServer,
        BuyKiosk = 50
    }
}
