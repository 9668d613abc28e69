/*
 * Tests OperatingSystemUtility's registry and INI access and its file writes that honour an
 * overwrite flag. It also tests ServicesTool's mapping from a service name to services-file port
 * entries and to a logging component. The registry calls depend on UtilitiesEnvironment having
 * redirected the registry and stored DalveRioPath there.
 */
using System.IO;
using System.ServiceProcess;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.Utilities.Logging;
using Microsoft.Win32;
using Xunit;

namespace DalveRio.Tests.Utilities
{
    public class OperatingSystemAndServicesTests
    {
        public OperatingSystemAndServicesTests() => UtilitiesEnvironment.Ensure();

        [Fact]
        public void RegistryAndIniValuesAreWrittenAndReadBack()
        {
            var os = OperatingSystemUtility.Instance;
            // The instance reads DalveRioPath from the registry value stored by
            // UtilitiesEnvironment's static constructor.
            Assert.Equal(UtilitiesEnvironment.DalveRioPath, os.DalveRioPath);
            os.SetDalveRioRegistryKeyValue("IsAppServer", 1, RegistryValueKind.DWord);
            Assert.Equal(1, os.DalveRioRegistryKeyValue("IsAppServer"));

            var ini = Path.Combine(UtilitiesEnvironment.NewFolder(), "TalroNex.ini");
            // The file starts with a comment line and holds one section, so the rewrite can be
            // checked for keeping both.
            File.WriteAllText(ini, "; settings\r\n[LSS]\r\nSQL=false\r\n");
            // Updating a key that exists returns true.
            Assert.True(os.IniUpdate("LSS", "SQL", "true", ini));
            // A null value under a section that is not in the file still returns true, and a later
            // lookup of that key gives null.
            Assert.True(os.IniUpdate("TPG SERVER", "TPG_Terminal", null, ini));
            Assert.Equal("true", os.IniLookUp("LSS", "SQL", ini));
            Assert.Null(os.IniLookUp("TPG SERVER", "TPG_Terminal", ini));
            // The leading comment survives the rewrite.
            Assert.StartsWith("; settings", File.ReadAllText(ini));
        }

        [Fact]
        public void ExistingFilesAreReplacedOnlyWhenOverwriting()
        {
            var file = Path.Combine(UtilitiesEnvironment.NewFolder(), "a.bin");
            var os = OperatingSystemUtility.Instance;
            os.WriteAllFileBytes(file, new byte[] { 1 }, false);
            // With overwrite false, the second write leaves the first byte in place.
            os.WriteAllFileBytes(file, new byte[] { 2 }, false);
            Assert.Equal(new byte[] { 1 }, os.ReadAllFileBytes(file));
            // With overwrite true, the new content replaces the old.
            os.WriteAllFileBytes(file, new byte[] { 3 }, true);
            Assert.Equal(new byte[] { 3 }, os.ReadAllFileBytes(file));
        }

        [Fact]
        public void ServicesMapToTheirPortsAndLogComponents()
        {
            // The proxy service's first entry is ejport on port 7002 over UDP, formatted here as a
            // services-file line.
            var ports = ServicesTool.GetServicesRequiredServicesFileEntries(ServicesTool.RevelationSmuProxyServicesName);
            Assert.Equal("ejport 7002/udp", $"{ports[0].ServiceName} {ports[0].Port}/{ports[0].TransportType.ToString().ToLower()}");
            // An unknown service name gives an empty list, not null.
            Assert.Empty(ServicesTool.GetServicesRequiredServicesFileEntries("unknown"));

            var remoting = new WindowsServiceStateInfo(".", ServicesTool.RevelationRemoteServicesServicesName, "Remoting", ServiceControllerStatus.Running, ServiceStartMode.Automatic, null, null);
            // The component is chosen by service name: the remote services service maps to "rmu",
            // log4net app-setting storage and RemoteServices.exe.
            var component = ServicesTool.GetLoggingComponentFromWindowsService(remoting);
            Assert.Equal("rmu", component.CompName);
            Assert.Equal(LogSettingStorage.Log4NetAppSetting, component.LogSettingStorage);
            Assert.Equal("RemoteServices.exe", component.ExecutableName);
            // A service with no mapping gives null.
            Assert.Null(ServicesTool.GetLoggingComponentFromWindowsService(new WindowsServiceStateInfo(".", "other", "Other", ServiceControllerStatus.Stopped, ServiceStartMode.Manual, null, null)));
            Assert.Contains(new ServicesTool().GetRequiredClientServices(), s => s.ServiceName == ServicesTool.RevelationSmuProxyServicesName);
        }
    }
}
