/*
 * Defines the XML reply, rooted at "Response", to a quantity adjustment: a tracking flag and the
 * resulting item states.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    [XmlRoot(ElementName = "Response")]
    public class AdjustQuantitiesResponseDto : ServiceResponseDto
    {
        public AdjustQuantitiesResponseDto()
        {
            // Created empty, so a reply that has no items still holds a non-null list.
            Items = new List<IcdItemDto>();
        }

        public bool IsTracking { get; set; }

        /// <summary>
        /// Each list entry is serialized as an element named Item.
        /// </summary>
        [XmlArrayItem(ElementName = "Item")]
        public List<IcdItemDto> Items { get; set; }
    }
}
