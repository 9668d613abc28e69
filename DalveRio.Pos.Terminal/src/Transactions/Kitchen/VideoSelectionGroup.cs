/*
 * A group within a VideoPackage listing its VideoItem entries under an Id and Text; Items starts
 * null.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class VideoSelectionGroup : VideoTextBase
    {
        [DataMember]
        public List<VideoItem> Items { get; set; }
    }
}
