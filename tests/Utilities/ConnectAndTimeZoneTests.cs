/*
 * Checks that ConnectManager stores its settings so that later instances read them back, and that
 * RegistryTimeZoneInformation converts UTC times by Windows zone name. Each new ConnectManager
 * sees what earlier ones stored, so the steps depend on their order.
 */
using System;
using DalveRio.Pos.Utilities;
using DalveRio.TWS.ConnectManagement;
using Xunit;

namespace DalveRio.Tests.Utilities
{
    public class ConnectAndTimeZoneTests
    {
        public ConnectAndTimeZoneTests() => UtilitiesEnvironment.Ensure();

        [Fact]
        public void ConnectionSettingsAndVersionsAreStoredAndReloaded()
        {
            IClientConnectManager connect = new ConnectManager();
            // The bare host and port come back later with an https scheme in front.
            connect.SetConnectSettings("127.0.0.1:8080", true, "user", "pwd");
            connect.StoreId = 12;
            connect.PreventUpgrade = true;
            var id = Guid.NewGuid();
            connect.SetDeviceUniqueId(id);
            // Clearing the current version first means the two SetCurrentVersion calls leave 2.1
            // as current and 2.0 as previous.
            connect.CurrentVersion = "";
            connect.SetCurrentVersion("2.0.0.0");
            connect.SetCurrentVersion("2.1.0.0");
            var loaded = DateTime.UtcNow;
            connect.LastConfigurationLoadTime = loaded;

            IClientConnectManager reloaded = new ConnectManager();
            Assert.Equal("https://127.0.0.1:8080", reloaded.Server);
            Assert.Equal("pwd", reloaded.CredentialB);
            Assert.Equal(12, reloaded.StoreId);
            Assert.True(reloaded.PreventUpgrade);
            Assert.Equal(id, reloaded.GetDeviceUniqueId());
            Assert.Equal(new Version(2, 1, 0, 0), reloaded.VersionCurrent);
            Assert.Equal(new Version(2, 0, 0, 0), reloaded.VersionPrevious);
            Assert.Equal(loaded, reloaded.LastConfigurationLoadTime);

            // Rollback makes the previous version current and clears the previous one, as the
            // fresh instances show.
            reloaded.SetRollbackVersion();
            Assert.Equal("2.0.0.0", new ConnectManager().CurrentVersion);
            Assert.Null(new ConnectManager().VersionPrevious);
        }

        [Fact]
        public void WindowsZoneNamesConvertUniversalTimes()
        {
            var eastern = RegistryTimeZoneInformation.FromStandardName("Eastern Standard Time");
            // Bias counts minutes behind UTC, so 300 is five hours.
            Assert.Equal(300, eastern.Bias);
            Assert.Contains(RegistryTimeZoneInformation.EnumZones(), z => z.Name == "W. Europe Standard Time");
            // January falls in standard time, so 12:00 UTC minus five hours gives 07:00; in July
            // daylight time applies and gives 08:00.
            Assert.Equal(new DateTime(2024, 1, 15, 7, 0, 0), RegistryTimeZoneInformation.FromUniversalTime("Eastern Standard Time", new DateTime(2024, 1, 15, 12, 0, 0, DateTimeKind.Utc)));
            // The zone name matches ignoring case, and a DateTime of unspecified kind is treated
            // as UTC.
            Assert.Equal(new DateTime(2024, 7, 15, 8, 0, 0), RegistryTimeZoneInformation.FromUniversalTime("eastern standard time", new DateTime(2024, 7, 15, 12, 0, 0)));
            // An unknown zone name throws instead of returning null.
            Assert.Throws<ArgumentOutOfRangeException>(() => RegistryTimeZoneInformation.FromStandardName("none"));
            Assert.NotNull(RegistryTimeZoneInformation.CurrentTimeZone.StandardName);
        }
    }
}
