/*
 * Abstract root of the video line types, giving each one an Id and Text.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class VideoTextBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Text { get; set; }
    }
}
