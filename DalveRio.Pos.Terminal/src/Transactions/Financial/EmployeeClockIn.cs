using System;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Records an employee starting work at a job code and profit center.
    /// </summary>
    public class EmployeeClockIn : IFinancialTransaction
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

        /// <summary>
        /// Labor rate is stored as an integer.
        /// </summary>
        public int LaborRate { get; set; }

        public DateTime ClockInDateTime { get; set; }

        public int ProfitCenterId { get; set; }

        public DateTime TransactionDateTime { get; set; }
    }
}
