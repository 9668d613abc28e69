/*
 * Carries item and package lists for a realtime kitchen video request. The constructor starts both
 * lists empty, but DataContractSerializer skips constructors, so a deserialized instance can still
 * have null lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    [DataContract]
    public class RealtimeVideoData : VideoRequestBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RealtimeVideoData()
        {
            Items = new List<VideoItem>();
            Packages = new List<VideoPackage>();
        }

        [DataMember]
        public List<VideoItem> Items { get; set; }

        [DataMember]
        public List<VideoPackage> Packages { get; set; }
    }
}
