/*
 * Abstract header for kitchen video requests: the check's GUID and number, the order number,
 * adapter and terminal ids, check type id and name, employee id and name, a training flag, the
 * cover count and the table name. It holds no item lines itself.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class VideoRequestBase
    {
        [DataMember]
        public Guid CheckGuid { get; set; }

        [DataMember]
        public int AdapterId { get; set; }

        [DataMember]
        public int CheckNumber { get; set; }

        [DataMember]
        public int OrderNumber { get; set; }

        [DataMember]
        public int TerminalId { get; set; }

        [DataMember]
        public int CheckTypeId { get; set; }

        [DataMember]
        public string CheckTypeName { get; set; }

        [DataMember]
        public int EmployeeId { get; set; }

        [DataMember]
        public string EmployeeName { get; set; }

        [DataMember]
        public bool IsTraining { get; set; }

        [DataMember]
        public int CoverCount { get; set; }

        [DataMember]
        public string TableName { get; set; }
    }
}
