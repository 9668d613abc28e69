/*
 * Defines the XML reply, rooted at "Response", that lists item quantities and whether tracking is
 * on.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    [XmlRoot(ElementName = "Response")]
    public class GetIcdItemsResponseDto : ServiceResponseDto
    {
        public GetIcdItemsResponseDto()
        {
            // Starts as an empty list, so Items is non-null even when no item is returned.
            Items = new List<IcdItemDto>();
        }

        public bool IsTracking { get; set; }

        /// <summary>
        /// Each entry is serialized as an Item element.
        /// </summary>
        [XmlArrayItem(ElementName = "Item")]
        public List<IcdItemDto> Items { get; set; }
    }
}
