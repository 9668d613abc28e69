using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// One terminal shift's cashier totals. When written, counts and amounts are deltas added to the
    /// stored row; a null date leaves the stored date unchanged.
    /// </summary>
    public class TerminalShiftData
    {
        public TerminalShiftData()
        {
            Tenders = new List<ShiftTenderData>();
        }

        public int TerminalId { get; set; }
        public int ShiftId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime? DateFirstUpdate { get; set; }
        public DateTime? DateLastUpdate { get; set; }
        public DateTime? DateReset { get; set; }
        public int OpenCheckCount { get; set; }
        public int NoSaleCount { get; set; }
        public int LoanCount { get; set; }
        public decimal LoanAmount { get; set; }
        public int WithdrawalCount { get; set; }
        public decimal WithdrawalAmount { get; set; }
        public decimal CashDropAmount { get; set; }
        public int ClosedCount { get; set; }
        public int RefundCount { get; set; }
        public decimal RefundAmount { get; set; }
        public int PaidOutCount { get; set; }
        public decimal PaidOutAmount { get; set; }
        public List<ShiftTenderData> Tenders { get; set; }
    }
}
