/*
 * Holds the outcome of AddPaymentAndCheckTenderReductions: whether a tender's linked discount or
 * tax removal changed the balance, the balances before and after, a proposed payment amount and a
 * message.
 */
using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.OrderLogic
{
    public class AppliedTenderReducesBalanceResult
    {
        public bool HasReduction { get; set; }

        public bool CanReducedPaymentCloseCheck { get; set; }

        public Discount DiscountApplied { get; set; }

        public long RemainingBefore { get; set; }

        public long Remaining { get; set; }

        public long NewPaymentAmount { get; set; }

        public string Message { get; set; }

        public int ErrorNumber { get; set; }
    }
}
