/*
 * Holds one tracked item's quantity state in short field names for transfer, including XML, and
 * maps it to and from the domain IcdItem. Nullable counts let "not set" be told apart from zero.
 * The two mapping methods copy the same nine fields, so a round trip keeps each of them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public class IcdItemDto
    {
        /// <summary>
        /// Serialized as an XML attribute of the item element, while the other fields become child
        /// elements. Validation requires an id of 1 or more.
        /// </summary>
        [Required]
        [XmlAttribute]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        /// <summary>
        /// Zero passes validation, and negative values fail.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int ModId { get; set; }

        /// <summary>
        /// Null means no quantity was given, which differs from a quantity of 0. Cutoff, Warn,
        /// InitQty and Qat follow the same rule.
        /// </summary>
        public int? Qoh { get; set; }

        public int? Cutoff { get; set; }

        public int? Warn { get; set; }

        public int? InitQty { get; set; }

        public int? Qat { get; set; }

        public bool HasBreak { get; set; }

        public bool IsGalleyMode { get; set; }

        /// <summary>
        /// Maps Quantity to Qoh, QuantityAfterTender to Qat, ThresholdCutoff to Cutoff,
        /// ThresholdWarning to Warn and HasLineBreak to HasBreak. A null item throws.
        /// </summary>
        public static IcdItemDto FromDomain(IcdItem i)
        {
            return new IcdItemDto
                       {
                           Id         = i.Id,
                           InitQty    = i.InitialQuantity,
                           ModId      = i.ModifierId,
                           Qoh        = i.Quantity,
                           Qat        = i.QuantityAfterTender,
                           Cutoff     = i.ThresholdCutoff,
                           Warn       = i.ThresholdWarning,
                           HasBreak   = i.HasLineBreak, 
                           IsGalleyMode = i.IsGalleyMode
                       };
        }

        /// <summary>
        /// The exact inverse of FromDomain, for example Qoh 12, Cutoff 2 and Warn 5 come back as
        /// Quantity 12, ThresholdCutoff 2 and ThresholdWarning 5.
        /// </summary>
        public static IcdItem ToDomain(IcdItemDto i)
        {
            return new IcdItem
                       {
                           Quantity               = i.Qoh,
                           ModifierId             = i.ModId,
                           ThresholdCutoff        = i.Cutoff,
                           ThresholdWarning       = i.Warn,
                           Id                     = i.Id,
                           InitialQuantity        = i.InitQty,
                           QuantityAfterTender    = i.Qat,
                           HasLineBreak           = i.HasBreak,
                           IsGalleyMode           = i.IsGalleyMode
                       };
        }
    }
}
