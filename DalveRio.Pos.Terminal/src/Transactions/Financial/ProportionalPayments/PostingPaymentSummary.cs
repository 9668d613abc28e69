/*
 * Extends the binned posting amounts with the tender's id and GUID, restricted and auto-remove-tax
 * flags, and a decimal tip amount.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial.ProportionalPayments
{
    public class PostingPaymentSummary : BinData
    {
        public int TenderId { get; set; }
        public Guid TenderGuid { get; set; }
        public bool IsRestricted { get; set; }
        public bool IsAutoRemoveTax { get; set; }

        public decimal TipAmount { get; set; }
    }
}
