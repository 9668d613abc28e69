using System;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace DalveRio.Pos.Utilities
{
    public class ClientDownloadManifest:ManifestBase
    {
        public const string  ClientPostFileName = "Client";
        /// <summary>
        /// Evaluates to "Client*.zip", which matches the names made by CreateClientZipFileName.
        /// </summary>
        public const string ClientZipSeachString = ClientPostFileName + "*.zip";
        public const string ManifestPostFileName = "ClientManifest";
        /// <summary>
        /// Evaluates to "ClientManifest*.json", which matches the names made by
        /// CreateLocalManifestFileName.
        /// </summary>
        public const string ManifestSearchString = ManifestPostFileName + "*.json";

        public static string CreateDownloadManifestUlr(string baseUrl)
        {
            return $"{baseUrl}/DalveRio/Install/Clients/ClientDownloadManifest.xml";
        }

        public static ClientDownloadManifest Parse(string xmlContent)
        {
            var serializer = new XmlSerializer(typeof(ClientDownloadManifest));
            using (var reader = new StringReader(xmlContent))
            {
                // XmlSerializer throws InvalidOperationException when the content is not a valid
                // document for this type.
                return (ClientDownloadManifest)serializer.Deserialize(reader);
            }
        }

        public static ClientDownloadManifest ReadFromUpdatesFolder(System.Version version)
        {
            // Falls back to C:\DalveRio when the registry value is missing or not a string.
            string dalverioPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string ?? @"C:\DalveRio";
            string updatesPath = Path.Combine(dalverioPath, "Updates");
            string manifestPath = Path.Combine(updatesPath, CreateLocalManifestFileName(ManifestPostFileName, version));
            if (File.Exists(manifestPath))
            {
                return JsonConvert.DeserializeObject<ClientDownloadManifest>(File.ReadAllText(manifestPath));
            }
            return null;
        }

        public IgFile ClientDownloadZip { get; set; }

        public static string CreateClientZipFileName(string version)
        {
            return $"{CreateVersionFileName(ClientPostFileName, version)}.zip";
        }

        public static string CreateClientZipFileName(Version version)
        {
            return CreateClientZipFileName(version.ToString());
        }

        public static string CreateLocalManifestFileName(Version version)
        {
            return CreateLocalManifestFileName(ManifestPostFileName, version);
        }

        public static string CreateLocalZipFilePath(Version version)
        {
            // Uses the same folder resolution as ReadFromUpdatesFolder, so the zip and its
            // manifest end up side by side.
            string dalverioPath = OperatingSystemUtility.Instance.DalveRioRegistryKeyValue("DalveRioPath") as string ?? @"C:\DalveRio";
            string updatesPath = Path.Combine(dalverioPath, "Updates");
            return Path.Combine(updatesPath, CreateClientZipFileName(version));
        }
    }
}
