using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// A single loyalty promotion, with its points and amount and the order item, quantity and unit
    /// price it applies to.
    /// </summary>
    public class LoyaltyPromotion
    {
        public string Id { get; set; }
        public int Points { get; set; }
        public int Amount { get; set; }
        /// <summary>
        /// Fixed to false with no setter, so a promotion never reports itself as taxable.
        /// </summary>
        public bool IsTaxable { get { return false; } }

        public int OrderItemId { get; set; }
        public int OrderItemQuantity { get; set; }

        public int OrderItemUnitPrice { get; set; }
    }

    public class LoyaltyPromotionCollection : List<LoyaltyPromotion>
    {
        /// <summary>
        /// Recomputed on each read as the sum of all promotions' points; an empty list gives 0.
        /// </summary>
        public int TotalPoints
        {
            get
            {
                int result = 0;
                foreach (LoyaltyPromotion loyaltyPromotion in this)
                {
                    result += loyaltyPromotion.Points;                    
                }
                return result;
            }
        }
    }
}
