/*
 * Carries an image fetched from the remote service as its id, name, media type and raw bytes.
 */
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Configuration.RemoteServices
{
    public class ImageBinaryData
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// FindImageData fills Id, Name and Bytes but not this property.
        /// </summary>
        public string MediaType { get; set; }
        public byte[] Bytes { get; set; }
    }
}
