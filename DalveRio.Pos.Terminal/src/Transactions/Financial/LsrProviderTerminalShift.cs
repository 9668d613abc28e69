using System.Collections.Generic;
using System.Linq;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Shift totals for one terminal, with per-tender aggregates kept in Tenders.
    /// </summary>
    public class LsrProviderTerminalShift : LsrProviderShift
    {
        public LsrProviderTerminalShift()
        {
            // Tenders starts empty so TotalTenderedChecks sums to zero instead of failing on a
            // fresh shift.
            Tenders = new List<ShiftTender>();
        }
        #region properties

        /// <summary>
        /// Tenders associated with the shift, tender aggregates quantities and amounts for a given tender id.
        /// </summary>
        public List<ShiftTender> Tenders { get; set; }

		/// <summary>
		/// Adds up Quantity across all tender aggregates, so an empty list gives zero. It throws if
		/// Tenders has been set to null.
		/// </summary>
		public int TotalTenderedChecks { get { return Tenders.Sum(t => { return t.Quantity; }); } }

        /// <summary>
        /// The amount of cash removed from the cash drawer during the shift.
        /// </summary>
        public int CashDropAmount { get; set; }

		/// <summary>
		/// The amount of change given out.
		/// </summary>
		public int ChangeAmount { get; set; }

		/// <summary>
		/// The ID of the terminal where the shift occurred.
		/// </summary>
		public new int TerminalId { get { return base.TerminalId; } set { base.TerminalId = value; } }

		/// <summary>
		/// The amount of reimburseables, petty cash, bank withdrawals from payouts (outside of drops).
		/// </summary>
		public int PaidOutAmount { get; set; }

		/// <summary>
		/// The total tender amount.
		/// </summary>
		public int TenderAmount { get; set; }

		/// <summary>
		/// The ID of the tender associated with this shift.
		/// This is entered by the cashier when they close out their tenders.
		/// Every shift must have a tender ID.
		/// </summary>
		public short TenderId { get; set; }

		/// <summary>
		/// The amount of breakage associated with this shift.
		/// </summary>
		public int BreakageAmount { get; set; }

		/// <summary>
		/// The amount of a loan to a cashier/drawer start up amount.
		/// </summary>
		public int LoanAmount { get; set; }

		/// <summary>
		/// The amount of a currency received (failed to meet enough tender criteria),
		/// normally from a customer.
		/// </summary>
		public int ReceivedCurrencyAmount { get; set; }

        /// <summary>
        /// Quantity of the tender specified in Total would be normally zero unless the tender is a coin
        /// </summary>
       public int TenderQuantity { get; set; }

		/// <summary>
		/// The amount of money taken out of the cash drawer and not returned. (Bank withdrawal)
		/// </summary>
		public int WithdrawalAmount { get; set; }
        #endregion
    }
}
