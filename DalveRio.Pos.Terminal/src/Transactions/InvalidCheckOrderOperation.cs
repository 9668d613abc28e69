/*
 * Exception for rejected check or order operations that carries a numeric error code. The
 * constructors taking either enum cast it to int, so both share one field, and ToString prints the
 * code and message.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class InvalidCheckOrderOperation : Exception
    {
        public int ErrorCode { get; private set; }

        /// <summary>
        /// Message-only errors are tagged with OrderErrorCodes.Success as their code.
        /// </summary>
        public InvalidCheckOrderOperation(string message)
            : this(OrderErrorCodes.Success, message)
        {
        }

        public InvalidCheckOrderOperation(int errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public InvalidCheckOrderOperation(OrderErrorCodes errorCode, string message)
            : this((int)errorCode, message)
        {
        }

        public InvalidCheckOrderOperation(POSServiceFaultMessageCode errorCode, string message)
            : this((int)errorCode, message)
        {
        }

        public override string ToString()
        {
            // E.g. code 12 with message "Check closed" prints "ORD12 - Check closed"; the stack
            // trace that the base ToString would add is not included.
            return string.Format("ORD{0} - {1}", ErrorCode, Message);
        }
    }
}
