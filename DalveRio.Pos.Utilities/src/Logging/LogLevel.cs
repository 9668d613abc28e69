namespace DalveRio.Pos.Utilities.Logging
{
    /// <summary>
    /// Represents the log level.
    /// </summary>
    public enum LogLevel
    {
        Off = 0,
        Trace = 1,
        Debug = 2,
        Info = 3,
        Warn = 4,
        Error = 5,
        Fatal = 6,
    }
}
