/*
 * Drives the upgrade, install-a-given-version and rollback processes against an InstallSite
 * server. Each test seeds downloads, writes each MD5 into the manifest that names the file, runs
 * the process, and checks IsSucces, the versions ConnectManager keeps and the files under Updates.
 * In the upgrade tests, a pelreToPayConfig.ini in POS_EXE names a FreedomPay agent that the
 * static-files manifest lists. The failure test sets that file up with a wrong hash and later
 * deletes it to reach the zip step.
 */
using System.ComponentModel;
using System.IO;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using Xunit;

namespace DalveRio.Tests.ClientInstall
{
    public class VersionProcessTests
    {
        [Fact]
        public void Device_upgrades_to_the_servers_latest_client()
        {
            using (var site = new InstallSite())
            {
                site.Connect.CurrentVersion = "5.2.0.0";
                var boot = site.PutDownload("SetupManagerInstaller.exe", "BOOT");
                // The Hash attribute is the MD5 of the served "BOOT" content.
                site.PutDownload("SetupManagerDownloadManifest.xml", $"<SetupManagerDownloadManifest><SetupManagerInstaller FileName='SetupManagerInstaller.exe' Hash='{boot}' Version='2.0'/></SetupManagerDownloadManifest>");
                var zip = site.PutClientZip("5.3.0.0", "app.txt", "NEW");
                site.PutDownload("ClientDownloadManifest.xml", $"<ClientDownloadManifest><ClientDownloadZip FileName='Client-5.3.0.0.zip' Hash='{zip}' Version='5.3.0.0'/></ClientDownloadManifest>");
                var agent = site.PutDownload("pay/pelreToPay-FreedomPay-1.0.exe", "AGENT");
                // Folders nest from the root to DalveRio\POS_LOAD (WebPath load) and then to
                // DalveRio\POS_LOAD\pelreToPay (WebPath pay). The agent is served at pay/..., and
                // the check below expects it under Updates\CurrentVersion at the innermost Path.
                site.PutDownload("AppStaticFilesManifest.xml", "<Folder Path='' WebPath=''><Folders><Folder Path='DalveRio\\POS_LOAD' WebPath='load'><Folders>"
                    + $"<Folder Path='DalveRio\\POS_LOAD\\pelreToPay' WebPath='pay'><Files><File FileName='pelreToPay-FreedomPay-1.0.exe' Hash='{agent}'/></Files></Folder></Folders></Folder></Folders></Folder>");
                Directory.CreateDirectory(Path.Combine(site.DalveRioPath, "POS_EXE"));
                // Names the FreedomPay agent, which matches the exe that the manifest lists.
                File.WriteAllText(Path.Combine(site.DalveRioPath, "POS_EXE", "pelreToPayConfig.ini"), "[PayAgent]\r\nAgentType=FreedomPay\r\n");

                var process = new UpgradeDeviceProcess(new DeviceSetupState(), new ProfileIniFileParser(), site.Client, site.Connect, OperatingSystemUtility.Instance);
                var started = new StartedTasks();
                process.TaskInvoker = started;
                process.Run();

                // The member is used under its own name, IsSucces.
                Assert.True(process.IsSucces);
                Assert.Equal("5.3.0.0", site.Connect.CurrentVersion);
                Assert.Equal("5.2.0.0", site.Connect.PreviousVersion);
                Assert.Equal("BOOT", File.ReadAllText(site.Updates("SetupManagerInstaller.exe")));
                Assert.Equal("NEW", File.ReadAllText(site.Updates("CurrentVersion", "DalveRio", "Programs", "app.txt")));
                Assert.Equal("AGENT", File.ReadAllText(Path.Combine(site.DalveRioPath, "Updates\\CurrentVersion\\DalveRio\\POS_LOAD\\pelreToPay", "pelreToPay-FreedomPay-1.0.exe")));
                // A new parser reads the profile.ini on disk after the upgrade.
                Assert.True(new ProfileIniFileParser().AllowUpgrade);

                // The home screen keeps one upgrade process: a second run has the same two tasks.
                process.Run();
                // Two runs with two tasks each give four recorded tasks.
                Assert.Equal(4, started.Tasks.Count);
            }
        }

        [Fact]
        public void Device_upgrade_stops_at_a_corrupt_pay_agent_or_client_zip()
        {
            using (var site = new InstallSite())
            {
                site.Connect.CurrentVersion = "5.2.0.0";
                var boot = site.PutDownload("SetupManagerInstaller.exe", "BOOT");
                site.PutDownload("SetupManagerDownloadManifest.xml", $"<SetupManagerDownloadManifest><SetupManagerInstaller FileName='SetupManagerInstaller.exe' Hash='{boot}' Version='2.0'/></SetupManagerDownloadManifest>");
                // Served as plain text, so its hash matches the manifest, but it cannot be opened
                // as a zip.
                var zip = site.PutDownload("Client-5.3.0.0.zip", "not a zip");
                site.PutDownload("ClientDownloadManifest.xml", $"<ClientDownloadManifest><ClientDownloadZip FileName='Client-5.3.0.0.zip' Hash='{zip}' Version='5.3.0.0'/></ClientDownloadManifest>");
                site.PutDownload("pay/pelreToPay-FreedomPay-1.0.exe", "AGENT");
                // The manifest holds the hash of other content than the agent served.
                site.PutDownload("AppStaticFilesManifest.xml", "<Folder Path='' WebPath=''><Folders><Folder Path='DalveRio\\POS_LOAD' WebPath='load'><Folders>"
                    + $"<Folder Path='DalveRio\\POS_LOAD\\pelreToPay' WebPath='pay'><Files><File FileName='pelreToPay-FreedomPay-1.0.exe' Hash='{InstallSite.Md5(System.Text.Encoding.UTF8.GetBytes("OTHER"))}'/></Files></Folder></Folders></Folder></Folders></Folder>");
                var payConfig = Path.Combine(site.DalveRioPath, "POS_EXE", "pelreToPayConfig.ini");
                Directory.CreateDirectory(Path.GetDirectoryName(payConfig));
                File.WriteAllText(payConfig, "[PayAgent]\r\nAgentType=FreedomPay\r\n");

                var process = new UpgradeDeviceProcess(new DeviceSetupState(), new ProfileIniFileParser(), site.Client, site.Connect, OperatingSystemUtility.Instance);
                // Stops at the agent, whose content does not match its hash, before the new
                // version is recorded.
                process.Run();
                Assert.False(process.IsSucces);
                Assert.Equal("5.2.0.0", site.Connect.CurrentVersion);

                // With no pay agent to fetch, the zip that does not open stops the upgrade once the new version is recorded.
                File.Delete(payConfig);
                process.Run();
                Assert.False(process.IsSucces);
                Assert.Equal("5.3.0.0", site.Connect.CurrentVersion);
                // Nothing was unpacked from the zip that would not open.
                Assert.False(File.Exists(site.Updates("CurrentVersion", "DalveRio", "Programs", "app.txt")));
            }
        }

        [Fact]
        public void Device_installs_a_given_setup_manager_version()
        {
            using (var site = new InstallSite())
            {
                // No manifest is served; the version to fetch is passed to the process directly.
                site.PutClientZip("5.1.0.0", "app.txt", "GIVEN");

                var process = new InstallToSepecificSetupManagerVersionProcess(new System.Version("5.1.0.0"), new DeviceSetupState(), site.Client, site.Connect, OperatingSystemUtility.Instance);
                // Nothing runs the installer here, and no Setup Manager is installed for the quiet relaunch to start.
                Assert.IsType<Win32Exception>(Record.Exception(process.Run));

                // IsSucces is already true when the exception leaves Run, so the download and
                // unpack finished before the step that throws.
                Assert.True(process.IsSucces);
                Assert.Equal("GIVEN", File.ReadAllText(site.Updates("CurrentVersion", "DalveRio", "Programs", "app.txt")));
            }
        }

        [Fact]
        public void Device_rolls_back_to_its_previous_version_in_command_mode()
        {
            // An interface server: command mode reboots no such device after a run.
            using (var site = new InstallSite("InterfaceServer"))
            {
                // Versions before the Setup Manager MSI was shipped in the client zip: only the zip is unpacked.
                site.Connect.CurrentVersion = "4.5.0.1";
                site.Connect.SetCurrentVersion("4.5.1.0");
                site.PutClientZip("4.5.0.1", "app.txt", "OLD");
                // The Updates folder is created before the run, which downloads the old zip into
                // it.
                Directory.CreateDirectory(site.Updates());

                var process = new RollbackDeviceVersionProcess(new DeviceSetupState { IsQuietMode = true }, new ProfileIniFileParser(), site.Client, site.Connect, OperatingSystemUtility.Instance);
                // Runs the process through command mode rather than calling Run directly.
                new CommandModeProcess(new ProfileIniFileParser()).Execute(process);

                Assert.True(process.IsSucces);
                Assert.Equal("4.5.0.1", site.Connect.CurrentVersion);
                Assert.True(site.Connect.PerformRollback);
                // The old version's zip is fetched into Updates and then unpacked under
                // CurrentVersion.
                Assert.True(File.Exists(site.Updates("Client-4.5.0.1.zip")));
                Assert.Equal("OLD", File.ReadAllText(site.Updates("CurrentVersion", "DalveRio", "Programs", "app.txt")));
            }
        }
    }
}
