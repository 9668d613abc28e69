/*
 * Holds one monitored device's status row, mostly as settable strings and ids, and works out typed
 * values from them each time they are read. Timestamps arrive as text, and the ...UtcTimeValue
 * getters parse them into nullable DateTime values, returning null instead of throwing when the
 * text is empty or unparseable. IsSubmitStatusOverdue and DisplayTerminalOnline build on those
 * parses and compare the result with the current UTC clock. The DisplayText getters join names
 * with ids. Nothing is cached, so each read parses again and reflects whatever the setters last
 * stored.
 */
using System;
using System.Globalization;

namespace DalveRio.DomainObjects.SMU
{
    public class DeviceStatusDto
    {
        public Nullable<Guid> RecordId { get; set; }
        public int DeviceId { get; set; }
        public SMUInterfaces SmuInterfaceType { get; set; }
        public short SmuMessageReceivePort { get; set; }
        public string DeviceName { get; set; }
        public string DeviceIpAddress { get; set; }
        public int LastCheckSequenceNumber { get; set; }
        public OnlineStatusColor OnlineStatusColor { get; set; }
        public string VersionNumber { get; set; }
        public string LastSubmitStatusUtcTime { get; set; }
        public string LastSubmitStatusFormattedUtcTime { get; set; }

        /// <summary>
        /// Parses the formatted string first, with the exact pattern yyyy-MM-dd HH:mm:ss in the
        /// invariant culture, then falls back to a culture-dependent parse of
        /// LastSubmitStatusUtcTime. The formatted field gates both steps: if it is null or empty
        /// the result is null, even when LastSubmitStatusUtcTime holds a parseable time.
        /// </summary>
        public Nullable<DateTime> LastSubmitStatusUtcTimeValue
        {
            get
            {
                if (string.IsNullOrEmpty(LastSubmitStatusFormattedUtcTime))
                {
                    return null;
                }

                DateTime value;
                if (DateTime.TryParseExact(LastSubmitStatusFormattedUtcTime, "yyyy-MM-dd HH:mm:ss",
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                {
                    return value;
                }

                // Reached only when the formatted text is present but does not match the exact
                // pattern; DateTime.TryParse here uses the current culture.
                if (DateTime.TryParse(LastSubmitStatusUtcTime, out value))
                {
                    return value;
                }

                return null;
            }
        }

        public string DeviceTimeZone { get; set; }

        /// <summary>
        /// True when no submit time can be parsed, or when at least 1441 whole minutes have passed
        /// since it. The elapsed minutes are truncated before the test, so 1440.9 minutes becomes
        /// 1440 and is not overdue, while 1441.0 is overdue. A time in the future gives a negative
        /// span and is not overdue.
        /// </summary>
        public bool IsSubmitStatusOverdue
        {
            get
            {
                Nullable<DateTime> lastSubmit = LastSubmitStatusUtcTimeValue;
                if (lastSubmit.HasValue)
                {
                    // The parsed value is subtracted from DateTime.UtcNow as if it were UTC; its
                    // Kind is not consulted.
                    TimeSpan elapsed = DateTime.UtcNow.Subtract(lastSubmit.Value);
                    if ((int)elapsed.TotalMinutes < 1441)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Integer view of SmuInterfaceType that shares the same storage. The setter casts without
        /// a range check, so any int is accepted and read back unchanged.
        /// </summary>
        public int DeviceType
        {
            get { return (int)SmuInterfaceType; }
            set { SmuInterfaceType = (SMUInterfaces)value; }
        }

        public string ConfigurationLoadUtcTime { get; set; }

        /// <summary>
        /// Like the program load and setup run getters below, this uses a single culture-dependent
        /// TryParse with no exact-format step, and returns null for empty or unparseable text.
        /// </summary>
        public Nullable<DateTime> ConfigurationLoadUtcTimeValue
        {
            get
            {
                DateTime value;
                if (!string.IsNullOrEmpty(ConfigurationLoadUtcTime) && DateTime.TryParse(ConfigurationLoadUtcTime, out value))
                {
                    return value;
                }

                return null;
            }
        }

        public string LastProgramLoadUtcTime { get; set; }

        public Nullable<DateTime> LastProgramLoadUtcTimeValue
        {
            get
            {
                DateTime value;
                if (!string.IsNullOrEmpty(LastProgramLoadUtcTime) && DateTime.TryParse(LastProgramLoadUtcTime, out value))
                {
                    return value;
                }

                return null;
            }
        }

        public string SetupMgrLastRunUtcTime { get; set; }

        public Nullable<DateTime> SetupMgrLastRunUtcTimeValue
        {
            get
            {
                DateTime value;
                if (!string.IsNullOrEmpty(SetupMgrLastRunUtcTime) && DateTime.TryParse(SetupMgrLastRunUtcTime, out value))
                {
                    return value;
                }

                return null;
            }
        }

        public int ProfitCenterId { get; set; }
        public int EnterpriseId { get; set; }
        public string EnterpriseName { get; set; }
        public int DivisionId { get; set; }
        public string DivisionName { get; set; }
        public int StoreId { get; set; }
        public string StoreName { get; set; }
        public int SignonEmployeeId { get; set; }
        public int SignonJobcodeId { get; set; }
        public int MealPeriodId { get; set; }
        public Nullable<DateTime> CurrentClockDateTime { get; set; }

        /// <summary>
        /// Formats the name followed by the id in parentheses. For example, EnterpriseName North
        /// and EnterpriseId 12 give North (12); a null name leaves only a leading space and (12).
        /// </summary>
        public string EnterpriseDisplayText
        {
            get { return string.Format("{0} ({1})", this.EnterpriseName, this.EnterpriseId); }
        }

        public string DivisionDisplayText
        {
            get { return string.Format("{0} ({1})", this.DivisionName, this.DivisionId); }
        }

        public string StoreDisplayText
        {
            get { return string.Format("{0} ({1})", this.StoreName, this.StoreId); }
        }

        public string LastTerminalPingUtcTime { get; set; }
        public string LastTerminalPingFormattedUtcTime { get; set; }

        /// <summary>
        /// Uses the same two-step parse as LastSubmitStatusUtcTimeValue, applied to the terminal
        /// ping fields.
        /// </summary>
        public Nullable<DateTime> LastTerminalPingUtcTimeValue
        {
            get
            {
                if (string.IsNullOrEmpty(LastTerminalPingFormattedUtcTime))
                {
                    return null;
                }

                DateTime value;
                if (DateTime.TryParseExact(LastTerminalPingFormattedUtcTime, "yyyy-MM-dd HH:mm:ss",
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                {
                    return value;
                }

                if (DateTime.TryParse(LastTerminalPingUtcTime, out value))
                {
                    return value;
                }

                return null;
            }
        }

        public bool IsTerminalOnline { get; set; }

        /// <summary>
        /// True only when IsTerminalOnline is set and LastTerminalPingUtcTime parses to a time less
        /// than five minutes before DateTime.UtcNow. It reads the raw ping string directly, not
        /// LastTerminalPingUtcTimeValue, so the formatted field plays no part. A ping 4 minutes 59
        /// seconds ago shows online; one exactly 5 minutes ago does not.
        /// </summary>
        public bool DisplayTerminalOnline
        {
            get
            {
                DateTime lastPing;
                return IsTerminalOnline
                    && !string.IsNullOrEmpty(LastTerminalPingUtcTime)
                    && DateTime.TryParse(LastTerminalPingUtcTime, out lastPing)
                    && (DateTime.UtcNow - lastPing) < TimeSpan.FromMinutes(5);
            }
        }

        public bool IsTrainingOn { get; set; }
        public bool IsTerminalLocked { get; set; }
        public int ScreenState { get; set; }
        public int LastCheckNumber { get; set; }
        public int Drawer1EmployeeId { get; set; }
        public int Drawer2EmployeeId { get; set; }
        public int TlogCheckCount { get; set; }
        public string ProfitCenterName { get; set; }
        public int ProfileId { get; set; }
        public Nullable<bool> IsLtsInitSuccess { get; set; }
        public Nullable<bool> IsLtsOrLssAvailable { get; set; }
        public string LtsOrLssServerIpAddress { get; set; }
    }
}
