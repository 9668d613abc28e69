using System.Collections.Generic;
using System.Linq;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Cashier shift totals, with a list of tenders that starts empty.
    /// </summary>
    public class LsrProviderCashierShift : LsrProviderShift
    {
        public LsrProviderCashierShift()
        {
            Tenders = new List<ShiftTender>();
        }

        public List<ShiftTender> Tenders { get; set; }

        /// <summary>
        /// Counts checks by adding up the quantity of every tender, so it is zero with no tenders.
        /// </summary>
        public int TotalTenderedChecks
        {
            get { return Tenders.Sum(t => t.Quantity); }
        }


        public int CashDropAmount { get; set; }

        public int ChangeAmount { get; set; }

        public int EmployeeId { get; set; }

        public int PaidOutAmount { get; set; }

        public int TenderAmount { get; set; }

        public short TenderId { get; set; }

        public int BreakageAmount { get; set; }

        public int LoanAmount { get; set; }

        public int ReceivedCurrencyAmount { get; set; }

        public int TenderQuantity { get; set; }

        /// <summary>
        /// This TerminalId reads and writes the one on the base class, so the value read is the
        /// same whichever reference type is used.
        /// </summary>
        public new int TerminalId
        {
            get { return base.TerminalId; }
            set { base.TerminalId = value; }
        }

        public int WithdrawalAmount { get; set; }
    }
}
