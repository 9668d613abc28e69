using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    /// <summary>
    /// Class to support adjust icd item quantities in single or batch adjustments.
    /// </summary>
    public class QuantityAdjustmentDto
    {
        /// <summary>
        /// Ctors with initialization.
        /// </summary>
        public QuantityAdjustmentDto()
        { }

        /// <summary>
        /// Ctors with initialization.
        /// </summary>
        /// <param name="id">Item id.</param>
        /// <param name="modifierId">Modified id or zero.</param>
        /// <param name="quantity">A positive or negative quantity value.</param>
        public QuantityAdjustmentDto(int id, int modifierId, int quantity)
        {
            Id    = id;
            ModId = modifierId;
            Qty   = quantity;
        }

        /// <summary>
        /// Id is an XML attribute; a zero id fails validation.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        [XmlAttribute]
        public int Id { get; set; }

        [Range(0, int.MaxValue)]
        public int ModId { get; set; }

        /// <summary>
        /// Qty is signed, so a negative value lowers the count.
        /// </summary>
        [Required]
        public int Qty { get; set; }

        public bool IsGalleyMode { get; set; }
    }
}
