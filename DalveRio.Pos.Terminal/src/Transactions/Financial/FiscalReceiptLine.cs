using System.Runtime.Serialization;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Has DataContract with DataMember attributes, so the data contract serializer writes
    /// both properties.
    /// </summary>
    [DataContract]
    public class FiscalReceiptLine
    {
        [DataMember]
        public string Caption { get; set; }
        [DataMember]
        public string Content { get; set; }
    }
}
