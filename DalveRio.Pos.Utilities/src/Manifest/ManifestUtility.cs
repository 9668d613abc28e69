/*
 * Deserializes an XML file into the requested type, opening it read-only while still letting other
 * processes read it.
 */
using System.IO;
using System.Xml.Serialization;

namespace DalveRio.Pos.Utilities.Manifest
{
    public static class ManifestUtility
    {
        public static T OpenXmlManifest<T>(string manifestFile)
        {
            var manifestSerializer = new XmlSerializer(typeof(T));
            using (var fileStream = new FileStream(manifestFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The stream is closed even if deserialization throws.
                return (T)manifestSerializer.Deserialize(fileStream);
            }
        }
    }
}
