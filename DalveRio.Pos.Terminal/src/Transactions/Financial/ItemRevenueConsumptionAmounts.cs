/*
 * Mutable carrier of per-item quantities and amounts, grouped into consumed, revenue and tax
 * values. It holds data only, with no logic or validation.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class ItemRevenueConsumptionAmounts
    {
        public int ItemQuantity { get; set; }
        public int OriginalQuantity { get; set; }
        public decimal GrossRevenueAmount { get; set; }
        public decimal DiscountAmountNet { get; set; }
        public int ConsumedQuantity { get; set; }
        /// <summary>
        /// The Split quantities are decimal while the other quantities are int, so only the Split
        /// properties can hold a fractional share of an item.
        /// </summary>
        public decimal SplitConsumedQuantity { get; set; }
        public decimal ConsumedCostAmount { get; set; }
        public decimal ConsumedWeightAmount { get; set; }
        public int RevenueQuantity { get; set; }
        public decimal SplitRevenueQuantity { get; set; }
        public decimal RevenueCostAmount { get; set; }
        public decimal RevenueWeightAmount { get; set; }
        public decimal VatTaxAmount { get; set; }

        public ItemRevenueConsumptionAmounts()
        {
        }
    }
}
