using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Shared fields for shift summaries; profit center and meal period are short here, unlike
    /// other transactions.
    /// </summary>
    public abstract class LsrProviderShift : IFinancialTransaction
    {
        public int TerminalId { get; set; }

        /// <summary>
        /// Terminal independent (and thus unique) value identifying the Transaction. It is used to track financial transactions across systems.
        /// </summary>
        public Guid? TransactionId { get; set; }

        public int ShiftId { get; set; }

        public short ProfitCenterId { get; set; }

        public short MealPeriodId { get; set; }

        public LsrRequestType LsrType { get; set; }

        public byte[] LsrData { get; set; }

        public DateTime TransactionDateTime { get; set; }
    }
}
