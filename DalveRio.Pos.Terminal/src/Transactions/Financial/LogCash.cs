using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// A cash movement on a shift, with the amount paid in pennies.
    /// </summary>
    public class LogCash : IFinancialTransaction
    {
        public int TerminalId { get; set; }

        /// <summary>
        /// Terminal independent (and thus unique) value identifying the Transaction. It is used to track financial transactions across systems.
        /// </summary>
        public Guid? TransactionId { get; set; }

        public LsrRequestType LsrType { get; set; }

        public byte[] LsrData { get; set; }

        public int ShiftId { get; set; }

        public LogCashType LogType { get; set; }

        public int EmployeeId { get; set; }

        public int TenderId { get; set; }

        public int ProfitCenterId { get; set; }

        public int MealPeriodId { get; set; }

        public int PaidAmount { get; set; }

        public DateTime TransactionDateTime { get; set; }
    }
}
