using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// A transaction carrying its raw request type and bytes.
    /// </summary>
    public interface IFinancialTransaction
    {
        /// <summary>
        /// Nullable: a transaction may not have an id yet.
        /// </summary>
        Guid? TransactionId { get; set; }

        /// <summary>
        /// Identifies the terminal the original transaction source came from.
        /// (The Id in the Terminal.Terminal table, not the AFSId.)
        /// </summary>
        int TerminalId { get; set; }

        /// <summary>
        /// Request type that tells how LsrData is to be read.
        /// </summary>
        LsrRequestType LsrType { get; set; }

        /// <summary>
        /// Serialized request body for LsrType.
        /// </summary>
        byte[] LsrData { get; set; }

        /// <summary>
        /// The date and time the Device POS transaction will use to
        /// reference time closed, time paid, time settled.
        /// </summary>
        DateTime TransactionDateTime { get; set; }
    }
}
