/*
 * Extends the item transfer object with the item and modifier display names and converts from the
 * domain display item.
 */
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class GalleyDisplayItemDto : IcdItemDto
    {
        public string Name { get; set; }
        public string ModifierName { get; set; }

        /// <summary>
        /// Maps domain names onto the short fields: Quantity to Qoh, QuantityAfterTender to Qat,
        /// ThresholdCutoff to Cutoff, ThresholdWarning to Warn, HasLineBreak to HasBreak and
        /// InitialQuantity to InitQty. IsGalleyMode is not copied and stays false. A null argument
        /// throws.
        /// </summary>
        public static GalleyDisplayItemDto FromDomain(GalleyDisplayItem i)
        {
            return new GalleyDisplayItemDto
                        {
                            Id           = i.Id,
                            Name         = i.Name,
                            ModId        = i.ModifierId,
                            ModifierName = i.ModifierName,
                            Qoh          = i.Quantity,
                            Qat          = i.QuantityAfterTender,
                            Cutoff       = i.ThresholdCutoff,
                            Warn         = i.ThresholdWarning,
                            HasBreak     = i.HasLineBreak,
                            InitQty      = i.InitialQuantity
                        };
        }
    }
}
