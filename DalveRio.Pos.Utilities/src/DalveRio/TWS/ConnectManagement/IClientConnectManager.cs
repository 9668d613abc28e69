namespace DalveRio.TWS.ConnectManagement
{
    using System;

    /// <summary>
    /// The device's connection settings to the POS web server and its context (enterprise, division,
    /// store), with the installed client versions.
    /// </summary>
    public interface IClientConnectManager
    {
        string CredentialA { get; set; }

        string CredentialB { get; set; }

        /// <summary>
        /// Host (and port) of the POS web server.
        /// </summary>
        string WebServer { get; set; }

        bool WebServerUseSsl { get; set; }

        /// <summary>
        /// Base URL of the POS web server, built from <see cref="WebServer"/> and <see cref="WebServerUseSsl"/>.
        /// </summary>
        string Server { get; }

        string CdnUrl { get; set; }

        string AuthCode { get; set; }

        int CurrencyDecimalDigits { get; set; }

        string CurrentVersion { get; set; }

        string PreviousVersion { get; set; }

        /// <summary>
        /// <see cref="CurrentVersion"/> parsed; null when it is not set.
        /// </summary>
        Version VersionCurrent { get; }

        Version VersionPrevious { get; }

        string SetupManagerVersion { get; set; }

        DateTime LastConfigurationLoadTime { get; set; }

        DateTime? LastUpgradeUtcDateTime { get; set; }

        bool PreventUpgrade { get; set; }

        bool PerformRollback { get; set; }

        string Customer { get; set; }

        string Enterprise { get; set; }

        int EnterpriseId { get; set; }

        string Division { get; set; }

        int DivisionId { get; set; }

        string Store { get; set; }

        int StoreId { get; set; }

        string TenantId { get; set; }

        string ContextId { get; set; }

        string PlatformUrl { get; set; }

        string PlatformApiKey { get; set; }

        string UsePlatformContextId { get; set; }

        string PlatformContextId { get; set; }

        /// <summary>
        /// The id the device registered with; null when it has none yet.
        /// </summary>
        Guid? GetDeviceUniqueId();

        void SetDeviceUniqueId(Guid deviceUniqueId);

        void SetConnectSettings(string webServer, bool useSsl, string credentialA, string credentialB);

        /// <summary>
        /// Makes the version current, keeping the replaced one as the previous (rollback) version.
        /// </summary>
        void SetCurrentVersion(string version);

        /// <summary>
        /// Makes the previous version current again and clears the previous version.
        /// </summary>
        void SetRollbackVersion();
    }
}
