/*
 * Describes one quantity change to an item within a galley group, with its adjustment type, and
 * can be built from a domain adjustment.
 */
using System.ComponentModel.DataAnnotations;

using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class IcdAdjustStateChange
    {
        /// <summary>
        /// Leaves every field at its default value, for callers that set the properties afterwards.
        /// </summary>
        public IcdAdjustStateChange()
        { }

        /// <summary>
        /// Maps ItemId to Id, ModifierId to ModId and Quantity to Qty. IsGalleyMode is not set and
        /// stays false, and a null adjustment throws.
        /// </summary>
        public IcdAdjustStateChange(int galleyId, int groupId, IcdItemAdjustment adjustment, AdjustmentType type)
        {
            GalleyId = galleyId;
            GroupId  = groupId;
            Id       = adjustment.ItemId;
            ModId    = adjustment.ModifierId;
            Qty      = adjustment.Quantity;
            Type     = type;
        }

        /// <summary>
        /// Each [Required] on an int here is always met, because a value type is never null and no
        /// range is checked.
        /// </summary>
        [Required]
        public int GalleyId { get; set; }

        [Required]
        public int GroupId { get; set; }

        [Required]
        public int Id { get; set; }

        [Required]
        public int ModId { get; set; }

        [Required]
        public AdjustmentType Type { get; set; }

        [Required]
        public int Qty { get; set; }

        public bool IsGalleyMode { get; set; }
    }
}
