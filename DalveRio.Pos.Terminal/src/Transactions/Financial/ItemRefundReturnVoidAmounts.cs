namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Item refund amounts, used after recalling an item and refunding it,
    /// having it return item to inventory, or voiding it after it has already been refunded
    /// </summary>
    public struct ItemRefundReturnVoidAmounts
    {
        /// <summary>
        /// Amount in Price Field Only 
        /// </summary>
        public int RevenueAmount;

        /// <summary>
        /// Discounts For Item Only 
        /// </summary>
        public int DiscountAmount;

        /// <summary>
        /// Quantity Purchased 
        /// </summary>
        public int RevenueQuantity;

        /// <summary>
        /// Quantity Consumed/Returned 
        /// </summary>
        public int ConsumedQuantity;

        /// <summary>
        /// Total Cost 
        /// </summary>
        public decimal RevenueCostAmount;

        /// <summary>
        /// Weight 
        /// </summary>
        public decimal RevenueWeightAmount;

        /// <summary>
        /// Total Cost 
        /// </summary>
        public decimal ConsumedCostAmount;

        /// <summary>
        /// Weight Adjustment 
        /// </summary>
        public decimal ConsumedWeightAmount;
    }
}
