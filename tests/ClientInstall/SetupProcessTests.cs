/*
 * Runs SetupManagerProcess for a new device against a server seeded with a device context, profile
 * 7's files, a file list, a static file and a client zip, then checks what each download step left
 * behind. A StartedTasks invoker records the tasks in order, so the test can pin where the run
 * ended and how many tasks it reached. Files placed in Updates beforehand exercise two rules. A
 * saved manifest whose zip fails its hash leads to a fresh download, and a zip of another version
 * is removed.
 */
using System;
using System.IO;
using System.Linq;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using Newtonsoft.Json;
using Xunit;

namespace DalveRio.Tests.ClientInstall
{
    public class SetupProcessTests
    {
        [Fact]
        public void Device_is_set_up_from_its_profile()
        {
            using (var site = new InstallSite())
            {
                var s = site.Server;
                // Newtonsoft accepts the single-quoted JSON. CdnUrl repeats the site's own URL so
                // later downloads still reach this server, and the TWS user name and 3 decimal
                // digits are checked on Connect below.
                s.Put("DeviceContext.json", $"{{'TwsUsername':'twsuser','TwsPassword':'twspwd','CdnUrl':'{site.Connect.CdnUrl}','CurrencyDecimalDigits':3}}");
                // The served profile is the local one plus a [SERVICES] section, and the LSS=0
                // check below shows it replaced the local profile.ini.
                s.Put("Profiles/7/Files/ProfileIni", site.Profile + "[SERVICES]\r\nLSS=0\r\n");
                s.Put("Profiles/7/Files/TalronexIni", "[LSS]\r\nSQL=false\r\n");
                s.Put("Profiles/7/Files/WindowsHosts", "10.1.2.3 possrv\r\n");
                // The device starts with posdb on 5000/tcp, and the check below expects 5001/tcp
                // from this served copy.
                s.Put("Profiles/7/Files/WindowsServices", "posdb 5001/tcp\r\n");
                // File entry 9 of type 3; its content, served at Files/9, is expected in POS_EXE
                // as CPFHDR.dat.
                s.Put("Profiles/7/Files.json", "[{'Id':9,'Name':'hdr','Type':3,'CheckTypeId':-1,'TenderId':-1,'LastUpdatedDateTime':'2020-01-01T00:00:00'}]");
                s.Put("Files/9", "HEADER");
                s.Put("Install/Clients/static/logo.txt", "LOGO");
                // The ASCII and UTF-8 bytes of "LOGO" are the same, so this hash matches the
                // served file, which is expected under Updates\CurrentVersion\Static.
                s.Put("Install/Clients/AppStaticFilesManifest.xml", $"<Folder Path='Static' WebPath='static'><Files><File FileName='logo.txt' Hash='{InstallSite.Md5(System.Text.Encoding.ASCII.GetBytes("LOGO"))}'/></Files></Folder>");
                site.Connect.CurrentVersion = "5.2.0.0";
                var hash = site.PutClientZip("5.2.0.0", "app.txt", "APP");
                var updates = Directory.CreateDirectory(Path.Combine(site.DalveRioPath, "Updates")).FullName;
                // A saved manifest and a damaged zip of the current version: the zip is fetched again. An old zip is purged.
                File.WriteAllText(Path.Combine(updates, "ClientManifest-5.2.0.0.json"), JsonConvert.SerializeObject(new ClientDownloadManifest { ClientDownloadZip = new IgFile { FileName = "Client-5.2.0.0.zip", Hash = hash } }));
                File.WriteAllText(Path.Combine(updates, "Client-5.2.0.0.zip"), "damaged");
                File.WriteAllText(Path.Combine(updates, "Client-4.0.0.0.zip"), "old");
                File.WriteAllText(InstallSite.WindowsFile("System32", "drivers", "etc", "hosts"), "127.0.0.1 localhost\r\n");
                File.WriteAllText(InstallSite.WindowsFile("System32", "drivers", "etc", "services"), "posdb 5000/tcp\r\n");

                var process = new SetupManagerProcess(new DeviceSetupState(), new ProfileIniFileParser(), site.Client, site.Connect, OperatingSystemUtility.Instance);
                var started = new StartedTasks();
                // Set before Run so that every started task is recorded.
                process.TaskInvoker = started;
                // Mono has no WMI: the hardware part of the registration fails, and the run stops at the first
                // services step, after every download step. The Windows-only steps are followed through the code.
                Assert.IsType<NotImplementedException>(Record.Exception(process.Run));
                Assert.IsType<StopAllRevelationServicesTask>(started.Tasks.Last());
                // Eight tasks in all, including the StopAllRevelationServicesTask that ends the
                // list.
                Assert.Equal(8, started.Tasks.Count);

                Assert.Equal("twsuser", site.Connect.CredentialA);
                Assert.Equal(3, site.Connect.CurrencyDecimalDigits);
                Assert.Contains("LSS=0", File.ReadAllText(InstallSite.WindowsFile("profile.ini")));
                // A new parser reads the profile.ini that the run rewrote.
                Assert.False(new ProfileIniFileParser().AllowUpgrade);
                Assert.Contains("SQL=false", File.ReadAllText(InstallSite.WindowsFile("talronex.ini")));
                Assert.Contains("possrv", File.ReadAllText(InstallSite.WindowsFile("System32", "drivers", "etc", "hosts")));
                Assert.Contains("5001/tcp", File.ReadAllText(InstallSite.WindowsFile("System32", "drivers", "etc", "services")));
                Assert.Equal("HEADER", File.ReadAllText(Path.Combine(site.DalveRioPath, "POS_EXE", "CPFHDR.dat")));
                Assert.Equal("APP", File.ReadAllText(Path.Combine(updates, "CurrentVersion", "DalveRio", "Programs", "app.txt")));
                Assert.Equal("LOGO", File.ReadAllText(Path.Combine(updates, "CurrentVersion", "Static", "logo.txt")));
                Assert.False(File.Exists(Path.Combine(updates, "Client-4.0.0.0.zip")));
            }
        }
    }
}
