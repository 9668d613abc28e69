/*
 * Groups data carriers for terminal transactions: terminal client details, an LSR response and its
 * error status, open-check data, duplicate-check and status requests, and open and closed order
 * lists. The only logic is in constructors. A response starts with error number 0 and a null
 * message. ValidateDuplicateCheck copies its guid and number from an order. LsrErrorStatus is a
 * data contract whose two properties are data members.
 */
using System;
using System.Net;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.Transactions
{
    #region Trans Service specific classes

    /// <summary>
    /// Identity, grouping and load flags for one terminal client; it is a plain property bag with
    /// no defaults.
    /// </summary>
    public class TerminalClientInfo
    {
        public int TerminalId { get; set; }
        public int CustomerId { get; set; }
        public int EnterpriseId { get; set; }
        public int DivisionId { get; set; }
        public int StoreId { get; set; }
        public string TimeZoneName { get; set; }
        public int CurrencyDecimalDigits { get; set; }
        public string StoreAuthCode { get; set; }
        public bool IsVirtualTerminal { get; set; }
        public int? LastCheckSequenceNumber { get; set; }
        public IPAddress IPAddress { get; set; }
        public int TerminalGroupId { get; set; }
        public int TerminalPrintGroupId { get; set; }
        public int TerminalServiceGroupId { get; set; }
        public int TerminalOptionGroupId { get; set; }
        public int PrimaryProfitCenterId { get; set; }
        public int ProfileId { get; set; }
        public bool IsActive { get; set; }
        public bool IsVipClient { get; set; }
        public bool IsLoadOfflineGaFile { get; set; }
        public bool IsLoadOfflineFolioFile { get; set; }
        public bool IsLoadOfflineRoomFile { get; set; }
        public long Mac { get; set; }
        public Guid RegistrationId { get; set; }      
    }


    public class LsrTransactionProviderResponse
    {
        /// <summary>
        /// ErrorStatus therefore holds 0 and a null message unless it is replaced, and it is never
        /// null on a new response.
        /// </summary>
        public LsrTransactionProviderResponse()
        {
            ErrorStatus = new LsrErrorStatus(0, null);
        }
        

        public LsrErrorStatus ErrorStatus { get; set; }
        public string ResponseData { get; set; }
    }


    /// <summary>
    /// Under DataContractSerializer only the members marked DataMember are serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class LsrErrorStatus {
        /// <summary>
        /// Protected, so outside code has to pass both values; this overload forwards 0 and null.
        /// </summary>
        protected LsrErrorStatus() : this(0, null)
        { }
        public LsrErrorStatus(int errorNumber, string message)
        {
            ErrorNumber = errorNumber;
            Message = message;
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public int ErrorNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string Message { get; set; }
    }
    #endregion

    #region LssHelper classes
    /// <summary>
    /// A stored open check. HasHoldItems is a string here, while RecordSaveCheck uses the bool
    /// HasHeldItems, so moving data between the two needs a conversion.
    /// </summary>
    public class OpenCheck
    {
        public Guid OrderGuid { get; set; }
        public int CheckNumber { get; set; }
        public int LockedByTerminalId { get; set; }
        public byte[] Orderlist { get; set; }
        public int CheckTypeId { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal GratuityAmount { get; set; }
        public int MealPeriodId { get; set; }
        public Int16 CoverCount { get; set; }
        public DateTime OpenDateTime { get; set; }
        public int OpenTerminalId { get; set; }
        public int ProfitCenterId { get; set; }
        public decimal GrossRevenueAmount { get; set; }
        public int ServerEmployeeId { get; set; }
        public string ServerPosName { get; set; }
        public decimal ServiceChargeAmount { get; set; }
        public string TableName { get; set; }
        public string TableNumber { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TipAmount { get; set; }
        public Int32 ReceiptReprintCount { get; set; }
        public string TeamServingIds { get; set; }
        public byte SplitSeatId { get; set; }
        public string HasHoldItems { get; set; }
        public long ScheduledCheck { get; set; }
        public DateTime UtcUpdateDateTime { get; set; }
    }

    public class ValidateDuplicateCheck
    {
        /// <summary>
        /// order must be non-null. EnterpriseId and DateTime are left for the caller to set.
        /// </summary>
        public ValidateDuplicateCheck(Order order)
        {
            CheckGuid = order.UniqueId;
            CheckNumber = order.OrderNumber;
        }
        public int EnterpriseId { get; set; }
        public int CheckNumber { get; set; }
        public DateTime DateTime { get; set; }
        public Guid CheckGuid { get; set; }
    }
    public class CheckStatusDto
    {
        public int EnterpriseId { get; set; }
        public int CheckNumber { get; set; }
        public OrderStatus Status { get; set; }
    }

    public class LssStateInfo
    {
        public DateTime SmuCheckUtcDateTime { get; set; }
        public bool IsLssUsedByStore { get; set; }
    }

    /// <summary>
    /// Neither list is created here, so each may be null.
    /// </summary>
    public class OpenAndClosedOrderData
    {
        public System.Collections.Generic.List<LssOrderData> OpenOrders { get; set; }
        public System.Collections.Generic.List<LssOrderData> ClosedOrders { get; set; }
    }

    public class LssOrderData
    {
        public Guid OrderGuid { get; set; }
        public int OrderNumber { get; set; }
    }

    /// <summary>
    /// Adds an order state to the guid and number of LssOrderData.
    /// </summary>
    public class LssOrderStateData : LssOrderData
    {
        public OrderState Status { get; set; }
    }
    #endregion
}
