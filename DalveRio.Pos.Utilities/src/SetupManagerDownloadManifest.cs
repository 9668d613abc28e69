/*
 * Describes the Setup Manager installer download. Unlike the client manifest, the local JSON copy
 * has one fixed, unversioned name in the Updates folder. The Updates folder comes from the
 * DalveRioPath registry value, or C:\DalveRio when that value is missing.
 */
using System.IO;
using Newtonsoft.Json;

namespace DalveRio.Pos.Utilities
{
    public class SetupManagerDownloadManifest:ManifestBase
    {
        public const string SetupManagerInstallerFileName = "SetupManagerInstaller.exe";
        public const string ManifestFileName = "SetupManagerManifest.json";
        public const string ManifestSearchString = "SetupManagerManifest.json*.json";

        public static string CreateDownloadManifestUlr(string baseUrl)
        {
            // The server copy of the manifest is XML, while ReadFromUpdatesFolder reads the local
            // copy as JSON.
            return $"{baseUrl}/DalveRio/Install/Clients/SetupManagerDownloadManifest.xml";
           
        }

        public static string CreateLocalManifestFilePath()
        {
            string dalverioPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string ?? @"C:\DalveRio";
            string updatesPath = Path.Combine(dalverioPath, "Updates");
            return Path.Combine(updatesPath, ManifestFileName);
        }

        public static SetupManagerDownloadManifest ReadFromUpdatesFolder()
        {
            string manifestPath = CreateLocalManifestFilePath();
            // A missing local manifest gives null, and CreateUpdatesFolderInstallerPath relies on
            // that to fall back.
            if (!File.Exists(manifestPath))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<SetupManagerDownloadManifest>(File.ReadAllText(manifestPath));
        }

        /// <summary>
        /// The installer name comes from the local manifest, or from
        /// SetupManagerInstallerFileName when no local manifest exists.
        /// </summary>
        public static string CreateUpdatesFolderInstallerPath()
        {
            // Reads the manifest from disk on every call. If the file exists but
            // SetupManagerInstaller or its FileName is null, the default name is used too, which
            // gives, for example, C:\DalveRio\Updates\SetupManagerInstaller.exe.
            var me = ReadFromUpdatesFolder();
            string dalverioPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string ?? @"C:\DalveRio";
            string updatesPath = Path.Combine(dalverioPath, "Updates");
            return Path.Combine(updatesPath,me?.SetupManagerInstaller?.FileName ?? SetupManagerInstallerFileName);
        }

        public IgFile SetupManagerInstaller { get; set; }
        
        
    }
}
