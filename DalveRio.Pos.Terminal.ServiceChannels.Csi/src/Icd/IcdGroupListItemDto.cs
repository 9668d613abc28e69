/*
 * Declares the validated fields of a galley group list item, two constructors and a readable
 * ToString. The conversion methods live in the other part of this partial class.
 */
using System.ComponentModel.DataAnnotations;

using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public partial class IcdGroupListItemDto
    {
        /// <summary>
        /// Leaves every field at its default value. Id and GalleyId at 0 would then fail their
        /// range checks.
        /// </summary>
        public IcdGroupListItemDto()
        { }

        /// <summary>
        /// Copies GalleyId, Id, Name and IsTracking. IsGalleyMode is not copied and stays false,
        /// unlike in FromDomain.
        /// </summary>
        public IcdGroupListItemDto(IcdGroupListItem item)
        {
            GalleyId  = item.GalleyId;
            Id        = item.Id;
            Name      = item.Name;
            IsTracking = item.IsTracking;
        }

        /// <summary>
        /// Validation accepts ids from 1 up. GalleyId below has the same range.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>
        /// A bool is never null, so [Required] is always met here.
        /// </summary>
        [Required]
        public bool IsTracking { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int GalleyId { get; set; }

        public bool IsGalleyMode { get; set; }

        /// <summary>
        /// Returns a string containing the contents of the
        /// <see cref="IcdGroupListItemDto"/> object.
        /// </summary>
        /// <returns>A string.</returns>
        public override string ToString()
        {
            // Name "Hot Line" with Id 4 gives "Hot Line (4)".
            return $"{Name} ({Id})";
        }
    }
}
