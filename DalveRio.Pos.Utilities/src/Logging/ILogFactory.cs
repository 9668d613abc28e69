/*
 * Hands out log4net ILog loggers, either a default one or by name or type, sets the level from
 * LogLevel, and is disposable.
 */
namespace DalveRio.Pos.Utilities.Logging
{
    using System;
    using log4net;

    public interface ILogFactory : IDisposable
    {
        ILog GetLog();

        ILog GetLog(string name);

        ILog GetLog(Type type);

        void SetLogLevel(LogLevel level);
    }
}
