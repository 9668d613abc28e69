/*
 * Implements IFinancialTransaction as a bare set of auto-properties with no validation or
 * behavior, so every value is whatever the caller last assigned.
 */
using System;

using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class NoSale : IFinancialTransaction
    {
        #region IFinancialTransaction Members

        /// <summary>
        /// Nullable, and stays null until assigned.
        /// </summary>
        public Guid? TransactionId { get; set; }
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public byte[] LsrData { get; set; }
        public int EmployeeId { get; set; }
        public int MealPeriodId { get; set; }
        public int ProfitCenterId { get; set; }
        public DateTime TransactionDateTime { get; set; }

        #endregion IFinancialTransaction Members
    }
}
