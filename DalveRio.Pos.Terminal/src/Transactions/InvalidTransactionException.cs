/*
 * Plain exception for an invalid transaction, with an optional message and no extra data.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class InvalidTransactionException : Exception
    {
        public InvalidTransactionException()
        {
        }

        public InvalidTransactionException(string message)
            : base(message)
        {
        }
    }
}
