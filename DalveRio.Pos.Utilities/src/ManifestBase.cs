/*
 * Shared helpers that build versioned file names in the form "name-version".
 */
namespace DalveRio.Pos.Utilities
{
    public class ManifestBase
    {
        protected static string CreateVersionFileName(string name, string version)
        {
            return $"{name}-{version}";
        }
        protected static string CreateVersionFileName(string name, System.Version version)
        {
            return CreateVersionFileName(name, version.ToString());
        }

        /// <summary>
        /// For example, "ClientManifest" with version 1.2.3 gives "ClientManifest-1.2.3.json".
        /// </summary>
        protected static string CreateLocalManifestFileName(string manfistPostFileName, System.Version version)
        {
            return $"{CreateVersionFileName(manfistPostFileName, version)}.json";
        }

    }
}
