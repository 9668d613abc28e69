using System;
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// TipTransferPayee represents a transferred tip/gratuity to an employee's server shift
    /// </summary>
    public class TipTransferPayee : IFinancialTransaction
    {
        /// <summary>
        /// Each payee carries its own transaction fields, apart from the list that holds it.
        /// </summary>
        public Guid? TransactionId { get; set; }
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public byte[] LsrData { get; set; }

        public DateTime TransactionDateTime { get; set; }
        public int TipAmount { get; set; }
        public int GratAmount { get; set; }
        public int ProfitCenterId { get; set; }
        public int MealPeriodId { get; set; }

        /// <summary>
        /// Employee who initiates the tip/grat transfer
        /// </summary>
        public int EmployeeIdPayor { get; set; }

        /// <summary>
        /// Employee who receives tip/grat transfer (this is the POS EmployeeId, not the eRev RecId)
        /// </summary>
        public int EmployeeIdPayee { get; set; }
    }
}
