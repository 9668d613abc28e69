/*
 * Pairs an image id with the local file path where FindImage stores it.
 */
using DalveRio.DomainObjects;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class ImageData
    {
        public int Id { get; set; }

        public string FilePath { get; set; }
    }
}
