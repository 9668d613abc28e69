namespace DalveRio.Pos.Utilities
{
    /// <summary>
    /// Default is 0, so an unset field means Default, not Quiet.
    /// </summary>
    public enum MsiInstallMode
    {
        Default,
        Quiet,
        Passive
    }
}
