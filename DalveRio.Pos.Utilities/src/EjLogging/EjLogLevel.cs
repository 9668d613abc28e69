namespace DalveRio.Pos.Utilities.EjLogging
{
    /// <summary>
    /// Stored as a byte. Real levels start at 101; 0 means the level is unknown.
    /// </summary>
    public enum EjLogLevel : byte
    {
        Unknown = 0,

        // ReSharper disable InconsistentNaming
        Info = 101,
        Warning = 102,
        Error = 103,
        Fatal = 104,
        Payment = 105

        // ReSharper restore InconsistentNaming
    }
}
