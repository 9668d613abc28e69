namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// Default is 0, so an unset field means Default, not Quiet.
    /// </summary>
    public enum MsiInstallMode
    {
        Default,
        Quiet,
        Passive,
        /// <summary>
        /// Interactive: the installer shows its own UI (no quiet or passive switch).
        /// </summary>
        Active = Default
    }
}
