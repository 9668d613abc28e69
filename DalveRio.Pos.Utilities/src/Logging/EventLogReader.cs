namespace DalveRio.Pos.Utilities.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// Which event log entries <see cref="EventLogReader.Read"/> returns.
    /// </summary>
    public class EventLogFilter
    {
        /// <summary>
        /// Only entries written on this day (local time); all when null.
        /// </summary>
        public DateTime? WrittenDate { get; set; }
    }

    /// <summary>
    /// An event log of this machine.
    /// </summary>
    public class EventLogInfo
    {
        public EventLogInfo(string logName)
        {
            LogName = logName;
        }

        public string LogName { get; }
    }

    /// <summary>
    /// One entry of an event log.
    /// </summary>
    public class EventLogItem
    {
        public string Category { get; set; }

        public short CategoryNumber { get; set; }

        public long EventId { get; set; }

        public EventLogEntryType EntryType { get; set; }

        public string Message { get; set; }

        public string Source { get; set; }

        public DateTime TimeWritten { get; set; }
    }

    /// <summary>
    /// Reads the entries of one event log of this machine.
    /// </summary>
    public class EventLogReader
    {
        private readonly EventLogInfo _log;

        public EventLogReader(EventLogInfo log)
        {
            _log = log;
        }

        public static IEnumerable<EventLogInfo> AvailableLogs()
        {
            return EventLog.GetEventLogs().Select(l => new EventLogInfo(l.Log)).ToList();
        }

        public IEnumerable<EventLogItem> Read(EventLogFilter filter)
        {
            using (var eventLog = new EventLog(_log.LogName))
            {
                return eventLog.Entries.Cast<EventLogEntry>()
                    .Where(e => filter?.WrittenDate == null || e.TimeWritten.Date == filter.WrittenDate.Value.Date)
                    .Select(e => new EventLogItem
                    {
                        Category = e.Category,
                        CategoryNumber = e.CategoryNumber,
                        EventId = e.InstanceId,
                        EntryType = e.EntryType,
                        Message = e.Message,
                        Source = e.Source,
                        TimeWritten = e.TimeWritten
                    }).ToList();
            }
        }
    }
}
