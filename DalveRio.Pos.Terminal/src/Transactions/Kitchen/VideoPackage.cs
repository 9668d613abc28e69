/*
 * A video line for a package: a PmixId and selection groups, each holding VideoItem lines;
 * SelectionGroups starts null.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class VideoPackage : VideoBase
    {
        [DataMember]
        public int PmixId { get; set; }

        [DataMember]
        public List<VideoSelectionGroup> SelectionGroups { get; set; }
    }
}
