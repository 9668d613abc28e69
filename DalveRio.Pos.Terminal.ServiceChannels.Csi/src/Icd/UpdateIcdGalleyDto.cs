/*
 * Carries the editable scalar settings of a galley for an update request. It can be built from a
 * domain IcdGalley.
 */
using System.ComponentModel.DataAnnotations;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class UpdateIcdGalleyDto
    {
        public UpdateIcdGalleyDto()
        { }

        /// <summary>
        /// Copies only the four scalar fields and leaves the galley's groups out.
        /// </summary>
        public UpdateIcdGalleyDto(IcdGalley galley)
        {
            Id                    = galley.Id;
            Name                  = galley.Name;
            DisplayFrequency      = galley.DisplayFrequency;
            KitchenPrinterGroupId = galley.KitchenPrinterGroupId;
        }

        /// <summary>
        /// Validation requires 1 or more. KitchenPrinterGroupId below accepts 0.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>
        /// [Required] on a byte is always met, because a byte cannot be null.
        /// </summary>
        [Required]
        public byte DisplayFrequency { get; set; }

        [Required]
        [Range(0, int.MaxValue)]
        public int KitchenPrinterGroupId { get; set; }
    }
}
