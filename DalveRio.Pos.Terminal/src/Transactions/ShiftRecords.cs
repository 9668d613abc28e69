using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// A voided open check and the shift deltas it leaves.
    /// </summary>
    public class RecordVoidCheck
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public int CheckNumber { get; set; }
        public List<EmployeeShiftData> EmployeeShift { get; set; }
    }

    /// <summary>
    /// A closed check with the shift deltas of its terminal and employees.
    /// </summary>
    public class RecordTenderCheckData
    {
        public RecordTenderCheckData()
        {
            EmployeeShift = new List<EmployeeShiftData>();
        }

        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public Guid CheckGuid { get; set; }
        public int CheckNumber { get; set; }
        public DateTime ClosedDateTime { get; set; }
        public OrderStatus Status { get; set; }
        public int ClosedTerminalId { get; set; }
        public int CashierId { get; set; }
        public short CheckTypeId { get; set; }
        public int MealPeriodId { get; set; }
        public DateTime OpenDateTime { get; set; }
        public int ProfitCenterId { get; set; }
        public string ServerIdsString { get; set; }
        public string TableName { get; set; }
        public short TableNumber { get; set; }
        public byte[] CheckBytes { get; set; }
        /// <summary>
        /// A closed check number above 0 whose rows are marked refunded.
        /// </summary>
        public int MarkClosedCheckAsRefunded { get; set; }
        public TerminalShiftData TerminalShift { get; set; }
        public List<EmployeeShiftData> EmployeeShift { get; set; }
    }

    /// <summary>
    /// A loan, withdrawal, cash drop or paid out of a cashier.
    /// </summary>
    public class RecordLogCash
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public EmployeeShiftData CashierShift { get; set; }
        public TerminalShiftData TerminalShift { get; set; }
    }

    /// <summary>
    /// Tips paid out by a cashier to employees.
    /// </summary>
    public class RecordTipPayout
    {
        public int TerminalId { get; set; }
        public int CashierId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public List<EmployeeShiftData> EmployeeShifts { get; set; }
        public TerminalShiftData TerminalShift { get; set; }
    }

    /// <summary>
    /// Tips transferred from one employee to others.
    /// </summary>
    public class RecordTipTransfer
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public EmployeeShiftData FromEmployeeShift { get; set; }
        public List<EmployeeShiftData> Transfers { get; set; }
    }

    /// <summary>
    /// An employee shift reset: the shift closed, the next shift, and an optional automatic tip payout.
    /// </summary>
    public class RecordEmployeeShiftReset
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public EmployeeShiftData ShiftData { get; set; }
        public EmployeeShiftData CurrentShiftUpdates { get; set; }
        public EmployeeShiftData NextShiftData { get; set; }
        public RecordTipPayout RecordAutoTipPayout { get; set; }
    }

    /// <summary>
    /// A terminal shift reset: the shift closed and the next shift.
    /// </summary>
    public class RecordTerminalShiftReset
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public TerminalShiftData ShiftData { get; set; }
        public TerminalShiftData CurrentShiftUpdates { get; set; }
        public TerminalShiftIdData NextShiftIdData { get; set; }
    }

    /// <summary>
    /// A transaction that failed, kept for the exception tlog.
    /// </summary>
    public class ExceptionTlogData
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public DateTime Created { get; set; }
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// A line of the GA account log.
    /// </summary>
    public class GaLogDataDto
    {
    }

    /// <summary>
    /// A recalled open check.
    /// </summary>
    public class RecallOpenCheckResponse : LsrTransactionProviderResponse
    {
        public Order Order { get; set; }
    }
}
