/*
 * Maps each connection setting to a named value under the DalveRio Connect registry key through
 * OperatingSystemUtility, with nothing cached, so every get is a fresh registry read and every set
 * an immediate write. Strings are stored as string values, ints and bools as DWORDs (bools as 1 or
 * 0), and dates as round-trip "o" strings. A missing value reads as null, 0, false or null date.
 * SetCurrentVersion and SetRollbackVersion move values between CurrentVersion and PreviousVersion,
 * so the order of their reads and writes matters.
 */
namespace DalveRio.TWS.ConnectManagement
{
    using System;
    using System.Globalization;
    using DalveRio.Pos.Utilities;
    using Microsoft.Win32;

    /// <summary>
    /// Keeps the connection settings as values of the DalveRio Connect registry key; every property
    /// reads and writes the stored value, so all instances see the same settings.
    /// </summary>
    public class ConnectManager : IClientConnectManager
    {
        private const string UseSslKey = "UseSsl";
        private const string DeviceUniqueIdKey = "DeviceUniqueId";
        /// <summary>
        /// The shared instance; all registry access in this class goes through its two Connect key
        /// methods.
        /// </summary>
        private readonly OperatingSystemUtility _operatingSystemUtility = OperatingSystemUtility.Instance;

        public string CredentialA { get => GetString(nameof(CredentialA)); set => SetString(nameof(CredentialA), value); }

        public string CredentialB { get => GetString(nameof(CredentialB)); set => SetString(nameof(CredentialB), value); }

        /// <summary>
        /// Stored under the shared ClientServerKey name rather than the property name, so other
        /// code using that constant reads the same value.
        /// </summary>
        public string WebServer { get => GetString(OperatingSystemUtility.ClientServerKey); set => SetString(OperatingSystemUtility.ClientServerKey, value); }

        /// <summary>
        /// Any nonzero DWORD reads as true; a missing value reads as false because GetInt returns
        /// 0.
        /// </summary>
        public bool WebServerUseSsl { get => GetInt(UseSslKey) != 0; set => SetInt(UseSslKey, value ? 1 : 0); }

        public string Server => $"{(WebServerUseSsl ? "https://" : "http://")}{WebServer}";

        public string CdnUrl { get => GetString(nameof(CdnUrl)); set => SetString(nameof(CdnUrl), value); }

        public string AuthCode { get => GetString(nameof(AuthCode)); set => SetString(nameof(AuthCode), value); }

        public int CurrencyDecimalDigits { get => GetInt(nameof(CurrencyDecimalDigits)); set => SetInt(nameof(CurrencyDecimalDigits), value); }

        public string CurrentVersion { get => GetString(nameof(CurrentVersion)); set => SetString(nameof(CurrentVersion), value); }

        public string PreviousVersion { get => GetString(nameof(PreviousVersion)); set => SetString(nameof(PreviousVersion), value); }

        /// <summary>
        /// An empty or missing CurrentVersion fails Version.TryParse and gives null; "1.2" gives
        /// version 1.2.
        /// </summary>
        public Version VersionCurrent => Version.TryParse(CurrentVersion, out var version) ? version : null;

        public Version VersionPrevious => Version.TryParse(PreviousVersion, out var version) ? version : null;

        public string SetupManagerVersion { get => GetString(nameof(SetupManagerVersion)); set => SetString(nameof(SetupManagerVersion), value); }

        /// <summary>
        /// UTC time of the last profile configuration download; <see cref="DateTime.MinValue"/> before the first.
        /// </summary>
        public DateTime LastConfigurationLoadTime
        {
            // A missing or unparsable value reads as DateTime.MinValue rather than null.
            get => GetDateTime(nameof(LastConfigurationLoadTime)) ?? DateTime.MinValue;
            set => SetDateTime(nameof(LastConfigurationLoadTime), value);
        }

        public DateTime? LastUpgradeUtcDateTime
        {
            get => GetDateTime(nameof(LastUpgradeUtcDateTime));
            // Setting null stores an empty string, which fails to parse and so reads back as null.
            set => SetDateTime(nameof(LastUpgradeUtcDateTime), value);
        }

        public bool PreventUpgrade { get => GetInt(nameof(PreventUpgrade)) != 0; set => SetInt(nameof(PreventUpgrade), value ? 1 : 0); }

        public bool PerformRollback { get => GetInt(nameof(PerformRollback)) != 0; set => SetInt(nameof(PerformRollback), value ? 1 : 0); }

        public string Customer { get => GetString(nameof(Customer)); set => SetString(nameof(Customer), value); }

        public string Enterprise { get => GetString(nameof(Enterprise)); set => SetString(nameof(Enterprise), value); }

        public int EnterpriseId { get => GetInt(nameof(EnterpriseId)); set => SetInt(nameof(EnterpriseId), value); }

        public string Division { get => GetString(nameof(Division)); set => SetString(nameof(Division), value); }

        public int DivisionId { get => GetInt(nameof(DivisionId)); set => SetInt(nameof(DivisionId), value); }

        public string Store { get => GetString(nameof(Store)); set => SetString(nameof(Store), value); }

        public int StoreId { get => GetInt(nameof(StoreId)); set => SetInt(nameof(StoreId), value); }

        public string TenantId { get => GetString(nameof(TenantId)); set => SetString(nameof(TenantId), value); }

        public string ContextId { get => GetString(nameof(ContextId)); set => SetString(nameof(ContextId), value); }

        public string PlatformUrl { get => GetString(nameof(PlatformUrl)); set => SetString(nameof(PlatformUrl), value); }

        public string PlatformApiKey { get => GetString(nameof(PlatformApiKey)); set => SetString(nameof(PlatformApiKey), value); }

        public string UsePlatformContextId { get => GetString(nameof(UsePlatformContextId)); set => SetString(nameof(UsePlatformContextId), value); }

        public string PlatformContextId { get => GetString(nameof(PlatformContextId)); set => SetString(nameof(PlatformContextId), value); }

        public Guid? GetDeviceUniqueId()
        {
            return Guid.TryParse(GetString(DeviceUniqueIdKey), out var id) ? id : (Guid?)null;
        }

        public void SetDeviceUniqueId(Guid deviceUniqueId)
        {
            // Stored as the default hyphenated Guid string, which Guid.TryParse in
            // GetDeviceUniqueId accepts.
            SetString(DeviceUniqueIdKey, deviceUniqueId.ToString());
        }

        public void SetConnectSettings(string webServer, bool useSsl, string credentialA, string credentialB)
        {
            WebServer = webServer;
            WebServerUseSsl = useSsl;
            CredentialA = credentialA;
            CredentialB = credentialB;
        }

        public void SetCurrentVersion(string version)
        {
            // The old value must be read before it is overwritten. With current "2.0",
            // SetCurrentVersion("2.1") makes previous "2.0"; calling it again with "2.1" leaves
            // previous at "2.0". A blank current leaves previous unchanged. The comparison is
            // ordinal and case-sensitive.
            var current = CurrentVersion;
            if (!string.IsNullOrWhiteSpace(current) && current != version)
            {
                PreviousVersion = current;
            }

            CurrentVersion = version;
        }

        public void SetRollbackVersion()
        {
            // Previous is copied before it is cleared; if none is stored, CurrentVersion becomes
            // an empty string.
            CurrentVersion = PreviousVersion;
            PreviousVersion = string.Empty;
        }

        private string GetString(string name)
        {
            // A missing value gives null; a DWORD value comes back as its number's text.
            return _operatingSystemUtility.GetDalveRioClientConnectRegistryKeyValue(name)?.ToString();
        }

        private void SetString(string name, string value)
        {
            // Null is stored as an empty string, so a string set to null later reads back as ""
            // rather than null.
            _operatingSystemUtility.SetDalveRioClientConnectRegistryKeyValue(name, value ?? string.Empty, RegistryValueKind.String);
        }

        private int GetInt(string name)
        {
            var value = _operatingSystemUtility.GetDalveRioClientConnectRegistryKeyValue(name);
            // A stored string is converted with the invariant culture, so "12" gives 12, while
            // non-numeric text makes Convert.ToInt32 throw.
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        private void SetInt(string name, int value)
        {
            _operatingSystemUtility.SetDalveRioClientConnectRegistryKeyValue(name, value, RegistryValueKind.DWord);
        }

        private DateTime? GetDateTime(string name)
        {
            // RoundtripKind keeps the Kind recorded by the "o" format, so a UTC value written with
            // a trailing Z reads back as UTC.
            return DateTime.TryParse(GetString(name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var value) ? value : (DateTime?)null;
        }

        private void SetDateTime(string name, DateTime? value)
        {
            SetString(name, value?.ToString("o", CultureInfo.InvariantCulture));
        }
    }
}
