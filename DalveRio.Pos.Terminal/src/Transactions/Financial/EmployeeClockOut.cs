using System;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Records an employee ending work; both clock times are kept together on one record.
    /// </summary>
    public class EmployeeClockOut : IFinancialTransaction
    {
        public int TerminalId { get; set; }

        /// <summary>
        /// Terminal independent (and thus unique) value identifying the Transaction. It is used to track financial transactions across systems.
        /// </summary>
        public Guid? TransactionId { get; set; }

        public LsrRequestType LsrType { get; set; }

        public byte[] LsrData { get; set; }

        public int Reason { get; set; }

        public int EmployeeId { get; set; }

        public int JobCodeId { get; set; }

        public DateTime ClockOutDateTime { get; set; }

        public DateTime ClockInDateTime { get; set; }

        public int ProfitCenterId { get; set; }

        public DateTime TransactionDateTime { get; set; }
    }
}
