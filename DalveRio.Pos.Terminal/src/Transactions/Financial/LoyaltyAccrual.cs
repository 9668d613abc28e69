using DalveRio.Pos.Utilities;
using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Loyalty amounts held as long values, split into eligible, non-eligible and balance eligible.
    /// </summary>
    public class LoyaltyAccrual : IFinancialTransaction
    {
        public int TerminalId { get; set; }

        /// <summary>
        /// Terminal independent (and thus unique) value identifying the Transaction. It is used to track financial transactions across systems.
        /// </summary>
        public Guid? TransactionId { get; set; }

        public LsrRequestType LsrType { get; set; }

        public byte[] LsrData { get; set; }

        public DateTime TransactionDateTime { get; set; }

        public long EligibleAmt { get; set; }

        public long NonEligibleAmt { get; set; }

        public long BalEligibleAmt { get; set; }
    }
}
