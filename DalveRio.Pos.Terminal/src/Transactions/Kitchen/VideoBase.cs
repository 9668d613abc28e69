/*
 * Abstract base for kitchen video lines. To the Id and Text from VideoTextBase, it adds course,
 * position index, quantity, department and category, voided and skip flags, and ItemChkNum;
 * VideoItem and VideoPackage build on it.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class VideoBase : VideoTextBase
    {
        [DataMember]
        public int CourseNum { get; set; }

        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public int Quantity { get; set; }

        [DataMember]
        public int KvDepartmentId { get; set; }

        [DataMember]
        public string KvDepartmentName { get; set; }

        [DataMember]
        public int KvItemCategoryId { get; set; }

        [DataMember]
        public bool IsVoided { get; set; }

        [DataMember]
        public bool Skip { get; set; }

        [DataMember]
        public long ItemChkNum { get; set; }
    }
}
