namespace DalveRio.Pos.Utilities.Logging
{
    using System.Diagnostics;

    /// <summary>
    /// The DalveRio event log, where the POS services write their events.
    /// </summary>
    public static class DalveRioEventLogger
    {
        public const string LogName = "DalveRio";

        /// <summary>
        /// Registers each required client service as an event source of the DalveRio log; sources
        /// that exist already are left alone.
        /// </summary>
        public static void CreateClientDeviceEventSources()
        {
            foreach (var service in new ServicesTool().GetRequiredClientServices())
            {
                if (!EventLog.SourceExists(service.ServiceName))
                {
                    EventLog.CreateEventSource(service.ServiceName, LogName);
                }
            }
        }
    }
}
