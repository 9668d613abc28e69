namespace DalveRio.Pos.Utilities
{
    using System;
    using System.Linq;
    using TimeZoneConverter;

    /// <summary>
    /// A time zone named as in the Windows registry (e.g. "Eastern Standard Time"), over
    /// <see cref="TimeZoneInfo"/>. On other systems the Windows names are mapped to the system's
    /// IANA zones, so the same names work everywhere.
    /// </summary>
    public class RegistryTimeZoneInformation
    {
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
        private static RegistryTimeZoneInformation[] _zones;
        private readonly TimeZoneInfo _timeZone;

        private RegistryTimeZoneInformation(TimeZoneInfo timeZone, string name, string standardName)
        {
            _timeZone = timeZone;
            Name = name;
            StandardName = standardName;
        }

        /// <summary>
        /// The zone's registry key name.
        /// </summary>
        public string Name { get; }

        public string StandardName { get; }

        /// <summary>
        /// Minutes to add to local standard time to get UTC, e.g. 300 for Eastern time.
        /// </summary>
        public int Bias => -(int)_timeZone.BaseUtcOffset.TotalMinutes;

        public static RegistryTimeZoneInformation CurrentTimeZone
        {
            get
            {
                var local = TimeZoneInfo.Local;
                if (IsWindows)
                {
                    return new RegistryTimeZoneInformation(local, local.Id, local.StandardName);
                }

                var name = TZConvert.TryIanaToWindows(local.Id, out var windowsName) ? windowsName : local.Id;
                return new RegistryTimeZoneInformation(local, name, name);
            }
        }

        public static RegistryTimeZoneInformation[] EnumZones()
        {
            if (_zones == null)
            {
                _zones = IsWindows
                    ? TimeZoneInfo.GetSystemTimeZones().Select(z => new RegistryTimeZoneInformation(z, z.Id, z.StandardName)).ToArray()
                    : TZConvert.KnownWindowsTimeZoneIds
                        .Select(id => TZConvert.TryGetTimeZoneInfo(id, out var zone) ? new RegistryTimeZoneInformation(zone, id, id) : null)
                        .Where(z => z != null).ToArray();
            }

            return _zones;
        }

        /// <summary>
        /// Finds a zone by its standard or key name, ignoring case.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">No zone has that name.</exception>
        public static RegistryTimeZoneInformation FromStandardName(string standardName)
        {
            var zone = Find(standardName);
            if (zone == null)
            {
                throw new ArgumentOutOfRangeException(nameof(standardName), standardName, "Unknown time zone standard name.");
            }

            return zone;
        }

        /// <summary>
        /// The local time in the named zone; a name that is no zone (such as "none") means this
        /// machine's zone.
        /// </summary>
        public static DateTime FromUniversalTime(string standardName, DateTime universalTime)
        {
            var zone = Find(standardName) ?? CurrentTimeZone;
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(universalTime, DateTimeKind.Utc), zone._timeZone);
        }

        private static RegistryTimeZoneInformation Find(string name)
        {
            return EnumZones().FirstOrDefault(z => string.Equals(z.StandardName, name, StringComparison.OrdinalIgnoreCase)
                                                  || string.Equals(z.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
