/*
 * A detail line under a VideoItem. It derives from VideoTextBase rather than VideoBase, so it
 * declares its own Index, Quantity, voided and skip flags and department fields. It has a
 * VideoItemDetailType but no course, ItemChkNum or cook time.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.Runtime.Serialization;

    [DataContract]
    public class VideoItemDetail : VideoTextBase
    {
        public VideoItemDetail()
        {
        }

        /// <summary>
        /// Sets only the type, id and text; every other member stays at its default.
        /// </summary>
        public VideoItemDetail(VideoItemDetailType type, int id, string text)
        {
            Type = type;
            Id = id;
            Text = text;
        }

        #region Public Properties

        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public VideoItemDetailType Type { get; set; }

        [DataMember]
        public decimal UnitPrice { get; set; }

        [DataMember]
        public int Quantity { get; set; }

        [DataMember]
        public bool IsVoided { get; set; }

        [DataMember]
        public bool Skip { get; set; }

        [DataMember]
        public int KvDepartmentId { get; set; }

        [DataMember]
        public string KvDepartmentName { get; set; }

        [DataMember]
        public int KvItemCategoryId { get; set; }

        #endregion
    }
}
