using System.ComponentModel.DataAnnotations;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public partial class IcdGalleyListItemDto
    {
        /// <summary>
        /// Galley summary for lists; zero fails the Range check.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public string Name { get; set; }

        public byte DisplayFrequency { get; set; }

        /// <summary>
        /// Zero is allowed by the range check.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int KitchenPrinterGroupId { get; set; }

        /// <summary>
        /// Returns a string containing the contents of the
        /// <see cref="IcdGalleyListItemDto"/> object.
        /// </summary>
        /// <returns>A string.</returns>
        public override string ToString()
        {
            return $"{Name} ({Id})";
        }
    }
}
