/*
 * A single video line with a unit price, a seat, a cook time in seconds and a list of
 * VideoItemDetail lines.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class VideoItem : VideoBase
    {
        public VideoItem()
        {
            // Starts with an empty Details list, so details can be added without a null check.
            this.Details = new List<VideoItemDetail>();
        }

        [DataMember]
        public decimal UnitPrice { get; set; }

        [DataMember]
        public int SeatNum { get; set; }

        [DataMember]
        public int CookTimeSeconds { get; set; }

        [DataMember]
        public List<VideoItemDetail> Details { get; set; }
    }
}
