/*
 * Prepares a clean device for the client-install tests: it empties the run's DalveRio folder and
 * the Windows directory, clears the Connect registry values, points a ConnectManager at a StandIn
 * server, and writes a profile.ini for profile 7. A test builds one site inside a using block. It
 * then seeds the server with PutClientZip and PutDownload, whose returned MD5 strings go into the
 * manifests it serves, and passes Client and Connect to the process under test. Dispose only
 * disposes the server; the folders and registry values are reset by the next site's constructor.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Tests.ServiceChannels;
using DalveRio.Tests.Utilities;
using DalveRio.TWS.ConnectManagement;
using Microsoft.Win32;

namespace DalveRio.Tests.ClientInstall
{
    /// <summary>
    /// A device of this run: the stand-in enterprise server, the Connect key pointing at it, and a
    /// profile.ini whose Win32Destination is the run's DalveRioPath.
    /// </summary>
    internal sealed class InstallSite : IDisposable
    {
        /// <summary>
        /// Written as PROFILE_ID into profile.ini, so per-profile files a test serves must sit
        /// under Profiles/7.
        /// </summary>
        public const int ProfileId = 7;
        public readonly StandIn Server = new StandIn();
        public readonly ConnectManager Connect;

        public InstallSite(string profileType = "PosTerminal")
        {
            // Runs before the loop below reads DalveRioPath and the Windows directory.
            UtilitiesEnvironment.Ensure();
            // A new device: no files and no Connect values from an earlier test.
            foreach (var folder in new[] { DalveRioPath, OperatingSystemUtility.WindowsDirectory })
            {
                // A recursive Directory.Delete throws DirectoryNotFoundException when the folder
                // is missing, so both folders must already exist when a site is built.
                Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
            }
            // The wipe removed this folder, and tests write their hosts and services files into
            // it.
            Directory.CreateDirectory(WindowsFile("System32", "drivers", "etc"));
            OperatingSystemUtility.Instance.DeleteDalveRioClientConnectRegistryKey();
            // Stores DWORD 0 under the app-server value right after the Connect key is deleted.
            OperatingSystemUtility.Instance.SetDalveRioRegistryKeyValue(OperatingSystemUtility.DalveRioRegKeyNameIsAppServer, 0, RegistryValueKind.DWord);
            Connect = new ConnectManager();
            Connect.SetConnectSettings(Server.Host, false, StandIn.User, StandIn.Password);
            // PutClientZip and PutDownload place their files under Install/Clients on the server,
            // which downloads from this URL are meant to reach.
            Connect.CdnUrl = Server.Url + "/DalveRio/Install/Clients";
            // Kept as a property so a test can serve this same text back with extra sections
            // appended.
            Profile = $"[SETTINGS]\r\nPROFILE_ID={ProfileId}\r\nProfileType={profileType}\r\nWin32Destination={UtilitiesEnvironment.DalveRioPath}\r\n";
            File.WriteAllText(WindowsFile("profile.ini"), Profile);
        }

        public string Profile { get; }

        public string DalveRioPath => UtilitiesEnvironment.DalveRioPath;

        /// <summary>
        /// For example, WindowsFile("System32", "drivers", "etc") gives
        /// WindowsDirectory\System32\drivers\etc.
        /// </summary>
        public static string WindowsFile(params string[] parts) => Path.Combine(OperatingSystemUtility.WindowsDirectory, Path.Combine(parts));

        /// <summary>
        /// Builds a new client on every read, using the same host and credentials given to Connect.
        /// </summary>
        public ProfileConfigurationClient Client => new ProfileConfigurationClient(Server.Host, false, StandIn.User, StandIn.Password);

        /// <summary>Puts Client-{version}.zip (one file, DalveRio/Programs/{file}) in the download folder; returns its MD5.</summary>
        public string PutClientZip(string version, string file, string content)
        {
            var zip = Path.Combine(Server.Data, "Install", "Clients", $"Client-{version}.zip");
            Directory.CreateDirectory(Path.GetDirectoryName(zip));
            // Create mode refuses to open an existing file, so any earlier zip of the same version
            // is removed first.
            File.Delete(zip);
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("DalveRio/Programs/" + file).Open()))
                writer.Write(content);
            // Hashed only after both using blocks close, once the archive has been fully written
            // to disk.
            return Md5(File.ReadAllBytes(zip));
        }

        /// <summary>Puts a file in the download folder; returns its MD5.</summary>
        public string PutDownload(string path, string content)
        {
            Server.Put("Install/Clients/" + path, content);
            // The hash covers the UTF-8 bytes of content, not a file read back from the server.
            return Md5(System.Text.Encoding.UTF8.GetBytes(content));
        }

        /// <summary>
        /// Updates() with no parts gives DalveRioPath\Updates, and Updates("CurrentVersion",
        /// "DalveRio") gives DalveRioPath\Updates\CurrentVersion\DalveRio.
        /// </summary>
        public string Updates(params string[] parts) => Path.Combine(DalveRioPath, "Updates", Path.Combine(parts));

        public static string Md5(byte[] bytes)
        {
            // BitConverter yields text such as "AB-CD". Removing the dashes and lowering it gives
            // "abcd", so a full digest becomes 32 lowercase hex characters.
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "").ToLowerInvariant();
        }

        public void Dispose() => Server.Dispose();
    }
}
