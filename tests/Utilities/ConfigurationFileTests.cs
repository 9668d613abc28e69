/*
 * Exercises the INI, hosts and services file parsers against files in folders that
 * UtilitiesEnvironment.Ensure prepares. The tests cover typed settings, edits to keys and
 * sections, and saving and reading back. Comments and untouched lines must survive a save
 * unchanged. Several tests write into OperatingSystemUtility.WindowsDirectory, so the constructor
 * calls Ensure before each test.
 */
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using DalveRio.Common.Utilities.InfoCryptUtility;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using Xunit;

namespace DalveRio.Tests.Utilities
{
    public class ConfigurationFileTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test.
        /// </summary>
        public ConfigurationFileTests() => UtilitiesEnvironment.Ensure();

        [Fact]
        public void ProfileIniIsEditedSavedAndReadBackWithItsComments()
        {
            var text = "; device profile\r\n[SETTINGS]\r\nPROFILE_ID=42\r\nProfileType=Mobile\r\n\r\n[SERVICES]\r\nTPG=2\r\nLSS=4\r\n[OPTIONS]\r\nAllow_Upgrade=False\r\n";
            var profile = new ProfileIniFileParser(Encoding.UTF8.GetBytes(text));
            Assert.Equal(42, profile.ProfileId);
            Assert.Equal(ProfileType.Mobile, profile.ProfileSetupType);
            Assert.True(profile.DoTpgInstall);
            // Service names match ignoring case, and LSS=4 maps to Disabled, following the
            // numbering of Windows service start modes.
            Assert.Equal(ServiceStartMode.Disabled, profile.GetServiceStartMode("lss"));
            Assert.Equal(new[] { "TPG", "LSS" }, profile.GetKeys("SERVICES"));

            profile.WriteValue("OPTIONS", "Allow_Upgrade", "True");
            profile.WriteValue("SETTINGS", "DelayApplication", "150");
            // Saving writes profile.ini to the Windows directory, and the parameterless
            // constructor reads it back from there.
            profile.SaveToWindowsDirectory();

            var saved = new ProfileIniFileParser();
            Assert.True(saved.AllowUpgrade);
            Assert.Equal("150", saved.GetValue("settings", "delayapplication"));
            // The new key goes after the last key of its section, before the blank line, and the
            // leading comment survives.
            Assert.Equal(text.Replace("PROFILE_ID=42\r\nProfileType=Mobile\r\n", "PROFILE_ID=42\r\nProfileType=Mobile\r\nDelayApplication=150\r\n").Replace("=False", "=True"),
                File.ReadAllText(Path.Combine(OperatingSystemUtility.WindowsDirectory, "profile.ini")));
        }

        [Fact]
        public void KeysAreRenamedDeletedAndSectionsListedInFileOrder()
        {
            var ini = new IniFileParser();
            // Top=1 sits before any section and is read with the one-argument GetValue;
            // GetSections lists only the named sections, in file order.
            ini.LoadFileContent("Top=1\n[Fidelio]\nnet_sales=yes\n# map\n[Map1]\nBin1=10\nBin2=20\n");
            Assert.Equal("1", ini.GetValue("Top"));
            Assert.Equal(new[] { "Fidelio", "Map1" }, ini.GetSections());
            // Section and key lookups ignore case; a missing section gives null, and a missing key
            // gives the supplied default.
            Assert.Equal("20", ini.GetSection("map1")["bin2"]);
            Assert.Null(ini.GetSection("missing"));
            Assert.Equal("d", ini.GetValue("Map1", "Bin3", "d"));

            // UpsertKey renames Bin1 to Bin9 in place with the new value. The expected text shows
            // CRLF line endings and the new section appended at the end.
            ini.UpsertKey("Map1", "Bin9", "Bin1", "90");
            ini.DeleteValue("Map1", "Bin2");
            ini.DeleteSection("Fidelio");
            ini.WriteValue(new IniEntry { Section = "Map2", Key = "Bin1", Value = "5" });
            Assert.Equal("Top=1\r\n[Map1]\r\nBin9=90\r\n[Map2]\r\nBin1=5\r\n", ini.GetIni());
        }

        [Fact]
        public void TalroNexAndPayConfigurationAreReadFromTheirFiles()
        {
            File.WriteAllText(Path.Combine(OperatingSystemUtility.WindowsDirectory, "talronex.ini"), "[LSS]\nSQL=true\n[TPG SERVER]\nTPG_Terminal=7\n");
            var talroNex = new TalroNexIniFileParser();
            Assert.Equal("true", talroNex.GetValue("LSS", "SQL", "false"));
            talroNex.WriteValue("LSS", "SQL", "false");
            talroNex.Save();
            Assert.Equal("false", new TalroNexIniFileParser().GetValue("LSS", "SQL"));

            // The pay config path is passed in, so each case can point at its own folder.
            var payConfig = Path.Combine(UtilitiesEnvironment.NewFolder(), PelreToPayConfigIniFileParser.FileName);
            File.WriteAllText(payConfig, "[PayAgent]\nAgentType=Adyen\n");
            Assert.Equal(PayAgentType.Adyen, new PelreToPayConfigIniFileParser(payConfig).PayAgentType);
            File.WriteAllText(payConfig, "[PayAgent]\nAgentType=99\n");
            // An unrecognized number gives undefined, while a missing file gives Unknown.
            Assert.Equal(PayAgentType.undefined, new PelreToPayConfigIniFileParser(payConfig).PayAgentType);
            Assert.Equal(PayAgentType.Unknown, new PelreToPayConfigIniFileParser(payConfig + ".missing").PayAgentType);
        }

        [Fact]
        public void ProfileLoginPasswordIsDecryptedWithItsSeed()
        {
            // EncryptWithSeed returns the seed it used, which is stored next to the Base64 cipher;
            // without these keys DecryptProfileLoginPassword returns null.
            var cipher = InfoCrypt.EncryptWithSeed(Encoding.UTF8.GetBytes("Secr3t!"), out var seed);
            var profile = new ProfileIniFileParser(Encoding.UTF8.GetBytes(
                $"[SETTINGS]\nUserAccount=pos\nUserAccountPassword={System.Convert.ToBase64String(cipher)}\nUserAccountPasswordSeed={seed}\n"));
            Assert.Equal("Secr3t!", profile.DecryptProfileLoginPassword());
            Assert.Null(new ProfileIniFileParser(Encoding.UTF8.GetBytes("[SETTINGS]\nUserAccount=pos\n")).DecryptProfileLoginPassword());
        }

        [Fact]
        public void HostsAndServicesEntriesAreEditedKeepingOtherLines()
        {
            var etc = Directory.CreateDirectory(Path.Combine(OperatingSystemUtility.WindowsDirectory, "System32", "drivers", "etc")).FullName;
            File.WriteAllText(Path.Combine(etc, "hosts"), "# Copyright\r\n\r\n127.0.0.1       localhost\r\n10.0.0.5  posserver  # POS\r\n");
            var hosts = new HostsFileParser();
            hosts.Load();
            // Entries are live objects, so changing IpAddress here changes what Save writes.
            hosts.GetHostsFileEntries().First(e => e.HostName == "posserver").IpAddress = "10.0.0.9";
            hosts.WriteEntry("10.0.0.6", "kitchen", "KDS");
            hosts.Save();
            // Untouched lines keep their spacing; edited and added lines are rewritten
            // tab-separated, with the comment after "# ".
            Assert.Equal("# Copyright\r\n\r\n127.0.0.1       localhost\r\n10.0.0.9\tposserver\t# POS\r\n10.0.0.6\tkitchen\t# KDS\r\n", File.ReadAllText(Path.Combine(etc, "hosts")));
            var reread = new HostsFileParser();
            reread.Load(new MemoryStream(File.ReadAllBytes(Path.Combine(etc, "hosts"))));
            Assert.Equal("10.0.0.9", reread.FindByHostName("POSSERVER").IpAddress);
            // The count of five includes the comment and blank lines, so every line is kept as an
            // entry.
            Assert.Equal(5, reread.GetEntries().Count());

            File.WriteAllText(Path.Combine(etc, "services"), "# services\r\necho                7/tcp\r\nkpserver          7001/udp    # KP\r\n");
            var services = new ServicesFileParser();
            services.Load();
            var kp = services.Entries.First(e => e.ServiceName == "kpserver");
            kp.Port = 7101;
            kp.TransportType = TransportType.Tcp;
            services.WriteEntry("icd_server", 7011, TransportType.Tcp);
            services.Save();
            Assert.Equal("# services\r\necho                7/tcp\r\nkpserver\t7101/tcp\t# KP\r\nicd_server\t7011/tcp\r\n", File.ReadAllText(Path.Combine(etc, "services")));
            Assert.Equal(7011, services.FindServicePort("ICD_SERVER"));
            // An unknown service gives port 0, and a line whose protocol is neither tcp nor udp
            // parses to null.
            Assert.Equal(0, services.FindServicePort("none"));
            Assert.Null(services.GetServiceEntryFromLine("ddp  2/ddp"));
        }
    }
}
