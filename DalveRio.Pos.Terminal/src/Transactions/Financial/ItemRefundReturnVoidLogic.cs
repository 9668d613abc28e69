/*
 * Works out the revenue and consumption quantities, costs and weights of one order item from the
 * item's state and its order's state. Cost starts as net price times weight or quantity. Exactly
 * one branch then applies, checked in this order: refund order, void order, plain item, returned
 * item, voided item. Refunds and returns flip signs so they offset a sale, while voids clear
 * revenue and keep consumption only for consumed items.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public static class ItemRefundReturnVoidLogic
    {
        public static ItemRefundReturnVoidAmounts CalculateItemAmounts(Order order, OrderItem item)
        {
            // Cost starts as the unit net price; for example, 250 with quantity 3 becomes 750, and
            // a weighted item weighing 2 becomes 500.
            var result = new ItemRefundReturnVoidAmounts {RevenueCostAmount = item.PriceNet, RevenueWeightAmount = item.CalculateWeight()};
            if(item.IsWeightedItem)
            {
                result.RevenueCostAmount *= item.CalculateWeight();
            }
            else
            {
                result.RevenueCostAmount *= item.Quantity;
            }

            if (!order.IsVoid)
            {
                result.RevenueAmount = item.TotalGrossRevenueAmount;
                result.DiscountAmount = item.DiscountAmountNet;
            }            

            if (order.IsRefund)
            {               
                // On a refund, a voided item that was not returned adds nothing, while every other
                // item has its revenue and discount negated.
                if (item.IsVoid && !item.IsReturn)
                {
                    result.RevenueAmount = 0;
                    result.DiscountAmount = 0;
                }
                else
                {
                    result.RevenueAmount *= -1;
                    result.DiscountAmount *= -1;                    
                }
                result.RevenueQuantity = item.Quantity;

                // Refunding an item that was not returned negates quantity, cost and weight; for
                // example, quantity 2 at 300 gives -2 and -600. Consumption mirrors this unless
                // the item or the order was consumed.
                if (!item.IsReturn)
                {
                    result.RevenueQuantity *= -1;
                    result.ConsumedCostAmount *= -1;
                    result.ConsumedWeightAmount *= -1;

                    result.RevenueCostAmount *= -1;
                    result.RevenueWeightAmount *= -1;

                    if (item.IsConsumed || order.IsConsumed)
                    {
                        result.ConsumedQuantity = 0;
                        result.ConsumedCostAmount = 0;
                        result.ConsumedWeightAmount = 0;
                    }
                    else
                    {
                        result.ConsumedQuantity -= item.Quantity;
                        result.ConsumedCostAmount = result.RevenueCostAmount;
                        // Consumed weight takes the already negated revenue weight, matching the
                        // negative sign of consumed cost.
                        result.ConsumedWeightAmount = result.RevenueWeightAmount;
                    }
                }
                else
                {
                    // A returned item on a refund order keeps a positive quantity, cost and weight
                    // for both revenue and consumption.
                    result.ConsumedQuantity = item.Quantity;
                    result.ConsumedCostAmount = result.RevenueCostAmount;
                    result.ConsumedWeightAmount = result.RevenueWeightAmount;
                }
            }

            else if (order.IsVoid)
            {                
                result.RevenueQuantity = 0;
                result.RevenueCostAmount = 0;
                result.RevenueWeightAmount = 0;

                // Consumption is kept when the item was consumed, or when the order was consumed
                // and the item itself is not voided.
                if (item.IsConsumed || (order.IsConsumed && !item.IsVoid))
                {
                    result.ConsumedQuantity = item.Quantity;
                    result.ConsumedCostAmount = result.RevenueCostAmount;
                    result.ConsumedWeightAmount = result.RevenueWeightAmount;
                }
            }
            else if (!item.IsReturn && !item.IsVoid)
            {
                result.RevenueQuantity = item.Quantity;
                
                result.ConsumedQuantity = item.Quantity;
                result.ConsumedCostAmount = result.RevenueCostAmount;
                result.ConsumedWeightAmount = result.RevenueWeightAmount;
            }           
            else if (item.IsReturn)
            {
                // A return outside a refund order reduces the revenue quantity and negates cost
                // and weight; consumption follows unless the item was consumed.
                result.RevenueQuantity -= item.Quantity;
                result.RevenueCostAmount *= -1;
                result.RevenueWeightAmount *= -1;

                if (!item.IsConsumed)
                {
                    result.ConsumedQuantity -= item.Quantity;
                    result.ConsumedCostAmount = result.RevenueCostAmount;
                    result.ConsumedWeightAmount = result.RevenueWeightAmount;
                }
            }
            else if (item.IsVoid && !item.IsReturn)
            {                
                // Consumption copies cost and weight before the two lines below zero the revenue
                // side, so this order of steps matters.
                if (item.IsConsumed)
                {
                    result.ConsumedQuantity = item.Quantity;
                    result.ConsumedCostAmount = result.RevenueCostAmount;
                    result.ConsumedWeightAmount = result.RevenueWeightAmount;
                }
                        
                result.RevenueCostAmount = 0;
                result.RevenueWeightAmount = 0;
            }

            return result;
        }
    }
}
