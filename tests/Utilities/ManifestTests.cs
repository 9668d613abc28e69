/*
 * Tests manifest handling: the client zip entry's check of a file against its manifest MD5 hash,
 * and local JSON manifests kept in the Updates folder under DalveRioPath. It also tests finding
 * the pay agent folder in a static file manifest tree read from XML. Each test class constructor
 * calls UtilitiesEnvironment.Ensure so the registry holds DalveRioPath before any test runs.
 */
using System;
using System.IO;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Security;
using DalveRio.Pos.Utilities.Xml;
using Newtonsoft.Json;
using Xunit;

namespace DalveRio.Tests.Utilities
{
    public class ManifestTests
    {
        public ManifestTests() => UtilitiesEnvironment.Ensure();

        [Fact]
        public void DownloadedFilesAreCheckedAgainstTheManifestHash()
        {
            var zip = Path.Combine(UtilitiesEnvironment.NewFolder(), "Client-2.1.0.0.zip");
            File.WriteAllText(zip, "zip bytes");
            // The hash is uppercased before it goes into the manifest, and the match at the next
            // assert still succeeds with it.
            var hash = HashingUtility.GetHash(HashType.MD5, zip).ToUpper();
            var manifest = ClientDownloadManifest.Parse(
                $"<ClientDownloadManifest><ClientDownloadZip FileName=\"Client-2.1.0.0.zip\" Hash=\"{hash}\" Version=\"2.1.0.0\" /></ClientDownloadManifest>");

            Assert.Equal("2.1.0.0", manifest.ClientDownloadZip.Version);
            Assert.True(manifest.ClientDownloadZip.DoesTargetPathHashMatch(zip));
            // Appending one byte changes the file's hash, so the match fails; a path that does not
            // exist also returns false instead of throwing.
            File.AppendAllText(zip, "!");
            Assert.False(manifest.ClientDownloadZip.DoesTargetPathHashMatch(zip));
            Assert.False(manifest.ClientDownloadZip.DoesTargetPathHashMatch(zip + ".missing"));
            Assert.Equal("ClientManifest-2.1.0.0.json", ClientDownloadManifest.CreateLocalManifestFileName(new Version(2, 1, 0, 0)));
        }

        [Fact]
        public void LocalManifestsAreReadFromTheUpdatesFolder()
        {
            var updates = Directory.CreateDirectory(Path.Combine(UtilitiesEnvironment.DalveRioPath, "Updates")).FullName;
            var manifest = new SetupManagerDownloadManifest { SetupManagerInstaller = new IgFile { FileName = "Setup.exe", Hash = "AB", Version = "3.0" } };
            // The JSON is written to the path the class itself computes, so the read that follows
            // finds it.
            File.WriteAllText(SetupManagerDownloadManifest.CreateLocalManifestFilePath(), JsonConvert.SerializeObject(manifest));

            Assert.Equal("3.0", SetupManagerDownloadManifest.ReadFromUpdatesFolder().SetupManagerInstaller.Version);
            // With a local manifest present, the installer path takes the manifest's FileName
            // inside the Updates folder.
            Assert.Equal(Path.Combine(updates, "Setup.exe"), SetupManagerDownloadManifest.CreateUpdatesFolderInstallerPath());
            // When no client manifest exists for the version, the result is null rather than an
            // exception.
            Assert.Null(ClientDownloadManifest.ReadFromUpdatesFolder(new Version(9, 9)));

            // Without a local manifest the installer keeps the name it is downloaded under.
            File.Delete(SetupManagerDownloadManifest.CreateLocalManifestFilePath());
            Assert.Equal(Path.Combine(updates, "SetupManagerInstaller.exe"), SetupManagerDownloadManifest.CreateUpdatesFolderInstallerPath());
        }

        [Fact]
        public void StaticFileManifestFindsThePayAgentFolder()
        {
            // The parent folder is written as DalveRio\POS_LOAD and the child in lowercase, and
            // the pay folder is still found.
            var xml = "<Folder Path=\"\"><Folders><Folder Path=\"DalveRio\\POS_LOAD\"><Folders>" +
                      "<Folder Path=\"dalverio\\pos_load\\PELRETOPAY\" WebPath=\"load/pay\"><Files><File FileName=\"Agent.msi\" Hash=\"AA\" /></Files></Folder>" +
                      "</Folders></Folder></Folders></Folder>";
            var root = XmlUtility.FromXml<IgFolder>(xml);
            var helper = new AppStaticFileManifestHelper(root);

            var pay = helper.GetPelreToPayFolder();
            // The manifest holds "AA" but the folder returned by the helper has "aa".
            Assert.Equal("aa", pay.Files[0].Hash);
            // The URL joins the base, the folder's WebPath and the file name with slashes.
            Assert.Equal("https://cdn/load/pay/Agent.msi", AppStaticFileManifestHelper.CreateDownloadUrl("https://cdn", pay, "Agent.msi"));
            // Writing the tree to XML and reading it back keeps the nested folder's path.
            Assert.Equal(root.Folders[0].Path, XmlUtility.FromXml<IgFolder>(XmlUtility.ToXml(root)).Folders[0].Path);
        }
    }
}
