/*
 * Runs four client-install device tasks against an InstallSite scratch setup. Each test seeds
 * files or connect settings, calls ProcessTask, and then checks what the task left on disk, on the
 * site's server or in the connect settings. The tasks covered are archiving and wiping the client
 * configuration, zipping and posting diagnostics, copying the pelreTo seat interface files, and
 * registering the device, which depends on the version the device was upgraded from.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DalveRio.Pos.ClientInstall;
using DalveRio.Pos.ClientInstall.Setup;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DalveRio.Tests.ClientInstall
{
    public class DeviceTaskTests
    {
        [Fact]
        public void Client_configuration_is_wiped()
        {
            using (var site = new InstallSite())
            {
                // Enterprise 12 and store 3 give the archive folder name E_12_S_3 checked below.
                site.Connect.EnterpriseId = 12;
                site.Connect.StoreId = 3;
                Directory.CreateDirectory(Path.Combine(site.DalveRioPath, "Data", "Day"));
                // The Data folder keeps its subfolders in the archive, so this file must reappear
                // as Day\sales.dat.
                File.WriteAllText(Path.Combine(site.DalveRioPath, "Data", "Day", "sales.dat"), "S");
                Directory.CreateDirectory(Path.Combine(site.DalveRioPath, "LSS_DB"));
                // Unlike Data, the contents of LSS_DB land directly in the archive folder, as the
                // check.idx assertion shows.
                File.WriteAllText(Path.Combine(site.DalveRioPath, "LSS_DB", "check.idx"), "C");
                File.WriteAllText(InstallSite.WindowsFile("talronex.ini"), "[LSS]\r\nSQL=false\r\n");
                File.WriteAllText(InstallSite.WindowsFile("System32", "drivers", "etc", "hosts"), "10.1.2.3 possrv\r\n");

                var task = new DeleteClientFilesTask(site.Connect);
                task.ProcessTask();

                var archive = Path.Combine(site.DalveRioPath, "Archive", "E_12_S_3");
                Assert.Equal("S", File.ReadAllText(Path.Combine(archive, "Day", "sales.dat")));
                Assert.Equal("C", File.ReadAllText(Path.Combine(archive, "check.idx")));
                Assert.False(Directory.Exists(Path.Combine(site.DalveRioPath, "Data")));
                Assert.False(Directory.Exists(Path.Combine(site.DalveRioPath, "LSS_DB")));
                // The test never writes profile.ini itself, yet the task must still remove it.
                Assert.False(File.Exists(InstallSite.WindowsFile("profile.ini")));
                Assert.False(File.Exists(InstallSite.WindowsFile("talronex.ini")));
                Assert.False(File.Exists(InstallSite.WindowsFile("System32", "drivers", "etc", "hosts")));
                // A fresh ConnectManager, not site.Connect, must report no web server after the
                // wipe.
                Assert.Null(new ConnectManager().WebServer);
            }
        }

        [Fact]
        public void Diagnostics_are_zipped_and_posted()
        {
            using (var site = new InstallSite())
            {
                var id = Guid.NewGuid();
                // The device id picks the server folder where the posted diagnostics are stored.
                site.Connect.SetDeviceUniqueId(id);
                // The day passed to the task selects which log it zips, the one named
                // yyyyMMdd.log.
                var day = DateTime.Today;
                Directory.CreateDirectory(Path.Combine(site.DalveRioPath, "log_dir"));
                File.WriteAllText(Path.Combine(site.DalveRioPath, "log_dir", $"{day:yyyyMMdd}.log"), "LOG");

                var task = new UploadDiagnosticDataTask(site.Connect, OperatingSystemUtility.Instance, day);
                task.ProcessTask();

                Assert.True(task.IsSuccess);
                // Single() requires exactly one post for this device, and its ZipFile value holds
                // the archive bytes.
                var posted = JArray.Parse(File.ReadAllText(Path.Combine(site.Server.Data, "Devices", id.ToString(), "DiagnosticsZip", "Manual.json")));
                using (var zip = new ZipArchive(new MemoryStream(posted.Single()["ZipFile"].ToObject<byte[]>())))
                {
                    var names = zip.Entries.Select(e => e.FullName).ToList();
                    Assert.Contains("profile.ini", names);
                    Assert.Contains($"{day:yyyyMMdd}.log", names);
                }
                // Once the zip has been posted, no local Diagnostics_yyyy-MM-dd.zip for that day
                // may remain in the updates folder.
                Assert.False(File.Exists(site.Updates($"Diagnostics_{day:yyyy-MM-dd}.zip")));

                // A device with no log folder still uploads its other files.
                Directory.Delete(Path.Combine(site.DalveRioPath, "log_dir"), true);
                task = new UploadDiagnosticDataTask(site.Connect, OperatingSystemUtility.Instance, day);
                task.ProcessTask();
                Assert.True(task.IsSuccess);
            }
        }

        [Fact]
        public void Seat_interface_files_are_copied_and_an_invalid_ini_value_fails_the_task()
        {
            using (var site = new InstallSite())
            {
                // In talronex.ini, TPG_Terminal=one is not a number, and that value makes the task
                // fail.
                File.AppendAllText(InstallSite.WindowsFile("profile.ini"), "[SERVICES]\r\npelreToInterface=2\r\n");
                File.WriteAllText(InstallSite.WindowsFile("talronex.ini"), "[TPG SERVER]\r\nTPG_Terminal=one\r\n");
                // The task's own "Updates\CurrentVersion\DalveRio" is one folder name under Mono.
                var source = Directory.CreateDirectory(Path.Combine(site.DalveRioPath, "Updates\\CurrentVersion\\DalveRio", "pelreToInterface")).FullName;
                File.WriteAllText(Path.Combine(source, "seat.dll"), "SEAT");

                var task = new InstallPelreToSeatInterfaceTask(OperatingSystemUtility.Instance);
                task.ProcessTask();

                // The files are copied before the ini value is read, so the copy has happened even
                // though the task reports failure.
                Assert.Equal("SEAT", File.ReadAllText(Path.Combine(site.DalveRioPath, "pelreToInterface", "seat.dll")));
                Assert.False(task.IsSuccess);
                Assert.StartsWith("Unable to install pelreTo Seat Interface.", task.ErrorMessage);
            }
        }

        [Fact]
        public void Old_registration_is_removed_only_after_an_upgrade_from_the_affected_versions()
        {
            using (var site = new InstallSite())
            {
                // The same task object runs twice, and only PreviousVersion changes between the
                // runs.
                var task = new RegisterDeviceTask(new ProfileIniFileParser(), OperatingSystemUtility.Instance, site.Connect, site.Client);
                // From an affected version the old id is read from the hardware (WMI, which Mono lacks).
                site.Connect.PreviousVersion = "4.5.2.6470";
                Assert.Throws<NotImplementedException>(() => task.ProcessTask());
                // No id is stored when the run throws, so removing the old registration comes
                // before the device gets a new id.
                Assert.Null(site.Connect.GetDeviceUniqueId());

                // From any other version registration goes ahead: the device gets its id (the hardware
                // part of the request is WMI again).
                site.Connect.PreviousVersion = "4.5.2.6500";
                // Version 6500 is outside the affected versions, so the old-id lookup is skipped
                // and this run succeeds.
                task.ProcessTask();
                Assert.NotNull(site.Connect.GetDeviceUniqueId());
            }
        }
    }
}
