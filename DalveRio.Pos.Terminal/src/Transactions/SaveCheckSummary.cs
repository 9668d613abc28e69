/*
 * An open check summary plus the check's bytes and the ids of the saving and locking terminals,
 * built from an Order.
 */
using System;
using System.Linq;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class SaveCheckSummary : OpenCheckSummary
    {
        public SaveCheckSummary()
        {
        }

        /// <summary>
        /// Enterprise and store ids default to 0.
        /// </summary>
        public SaveCheckSummary(Order order, byte[] checkBytes)
            : this(order, checkBytes, 0, 0)
        {
        }

        public SaveCheckSummary(Order order, byte[] checkBytes, int enterpriseId, int storeId)
            : base(order, enterpriseId, storeId)
        {
            CheckBytes = checkBytes;
        }

        /// <summary>
        /// Neither constructor sets SavingTerminalId or LockedByTerminalId.
        /// </summary>
        public int SavingTerminalId { get; set; }
        public int LockedByTerminalId { get; set; }
        public byte[] CheckBytes { get; set; }
        public string TeamMemberList
        {
            // Comma-separated, e.g. "12,7", and "" for an empty list, unlike the slash-wrapped
            // form in ClosedCheckSummary.
            get { return String.Join(",", TeamMemberIds); }
        }
    }
}
