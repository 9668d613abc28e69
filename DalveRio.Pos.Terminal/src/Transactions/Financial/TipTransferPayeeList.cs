using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// TipTransferPayeeList represents list of employees who receives tip/grat and and ensures that the List and the 
    /// TipTransferPayee objects can be LS2000-framed and sent together like a single list
    /// </summary>
    public class TipTransferPayeeList : List<TipTransferPayee>, IFinancialTransaction
    {
        /// <summary>
        /// The list is itself the transaction, so the payees and these header fields travel as one
        /// item.
        /// </summary>
        public Guid? TransactionId { get; set; }
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public byte[] LsrData { get; set; }

        public DateTime TransactionDateTime { get; set; }
    }
}
