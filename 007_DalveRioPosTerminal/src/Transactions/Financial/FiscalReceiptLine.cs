using System.Runtime.Serialization;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Has DataContract but no DataMember attributes, so the data contract serializer writes
    /// neither property.
    /// </summary>
    [DataContract]
    public class FiscalReceiptLine
    {
        public string Caption { get; set; }
        public string Content { get; set; }
    }
}
