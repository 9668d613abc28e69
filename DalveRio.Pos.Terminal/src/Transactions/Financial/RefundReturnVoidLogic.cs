/*
 * Splits an order item, or one of its modifiers, into revenue and consumption amounts. The result
 * depends on whether the check is a refund, closed refund, void or consumed, and on whether the
 * entry is voided, returned or consumed. Both public overloads reduce their input to revenue,
 * discount, weight, cost, quantity, VAT and split data, then pass it to one private Calculate that
 * picks a branch and negates or clears values. Split items count fractional shares in the Split
 * fields and zero in the whole revenue and consumed quantities.
 */
using DalveRio.Pos.Utilities;
using System;
using System.Linq;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// Performs business/transactional logic for refunds, returns, and voids.
    /// </summary>
    public static class RefundReturnVoidLogic
    {
        /// <summary>
        /// Calculates the amounts to assign to an order item (revenue) and an order item modifier (consumption) based on the refund/division return/void mode (if any) of the neightboring objects.
        /// </summary>
        public static ItemRevenueConsumptionAmounts Calculate(OrderItemModifier modifier, OrderItem item, Order check, decimal costAmount, int currencyDivisor)
        {
            // A modifier's revenue is its net price times its own quantity; for example, 50 times
            // 2 is 100.
            var modifierAmount = modifier.PriceNet * modifier.Quantity;

            if (check.IsVoid)
                modifierAmount = 0;

            // Cost scales by the item's split share when the item is split, and otherwise by the
            // modifier's quantity; for example, cost 1.20 with 2 pre-split units over 3 splits
            // gives 0.80.
            var weightedCost = costAmount * (decimal)(item.NumberOfSplits > 1 ? (decimal)item.QuanityPreSplitItems / (decimal)item.NumberOfSplits : modifier.Quantity);
            // Modifiers carry no discount, weight or VAT. The void and consumed flags come from
            // the modifier, but the return flag and the split data come from its item.
            return Calculate(check: check,
                             currencyDivisor: currencyDivisor,
                             grossRevenueAmount: modifierAmount,
                             netDiscountAmount: 0,
                             weight: 0,
                             totalCostAmount: weightedCost,
                             quantity: modifier.Quantity,
                             vatTaxAmount: 0,
                             isVoid: modifier.IsVoid,
                             isReturn: item.IsReturn,
                             isConsumed: modifier.IsConsumed,
                             numberOfSplits: (int)item.NumberOfSplits,
                             originalQty: item.QuanityPreSplitItems);
        }

        /// <summary>
        /// Calculates the amounts to assign to an order item (revenue) and an order item modifier (consumption) based on the refund/division return/void mode (if any) of the neightboring objects.
        /// </summary>
        public static ItemRevenueConsumptionAmounts Calculate(OrderItem item, Order check, decimal costAmount, int currencyDivisor)
        {
            var grossRevenue = item.TotalGrossRevenueAmount;
            var netDiscount = item.DiscountAmountNet;

            var weight = default(decimal);
            decimal totalCostAmount;
            if (item.IsWeightedItem)
            {
                // Weighted items scale weight by the split share or quantity and price cost by
                // that weight; for example, 0.5 per unit, quantity 2 and cost 4.00 give weight 1.0
                // and cost 4.00.
                weight = item.CalculateWeight() * (decimal)(item.NumberOfSplits > 1 ? (decimal)item.QuanityPreSplitItems / (decimal)item.NumberOfSplits : (decimal)item.Quantity);
                totalCostAmount = costAmount * weight;
            }
            else
            {
                // Cost for an item without weight uses the split share when split, otherwise the
                // whole quantity; for example, 3.00 times quantity 2 is 6.00.
                totalCostAmount = costAmount * (item.NumberOfSplits > 1 ? (decimal)item.QuanityPreSplitItems / (decimal)item.NumberOfSplits : item.Quantity);
            }

            var totalVatTax = 0.0;
            // VAT is counted only in VAT mode with at least one tax on the item; otherwise it
            // stays zero.
            if (check.IsVatMode && item.Taxes != null && item.Taxes.Count > 0)
            {
                totalVatTax = item.Taxes.Sum(i => i.TaxAmount);
            }

            return Calculate(check, currencyDivisor, grossRevenue, netDiscount, weight, totalCostAmount, item.Quantity, totalVatTax, item.IsVoid, item.IsReturn, item.IsConsumed, (int)item.NumberOfSplits, item.QuanityPreSplitItems);
        }

        private static ItemRevenueConsumptionAmounts Calculate(Order check, int currencyDivisor, int grossRevenueAmount, int netDiscountAmount,
                                                               decimal weight, decimal totalCostAmount, int quantity, double vatTaxAmount, bool isVoid,
                                                               bool isReturn, bool isConsumed, int numberOfSplits, int originalQty)
        {
            var result = new ItemRevenueConsumptionAmounts();

            // Item and original quantities are not assigned for a voided or returned entry on a
            // closed refund check, nor for a voided entry on any refund check.
            if ((!check.IsClosedRefund || !isVoid) && (!check.IsClosedRefund || !isReturn))
            {
                if (!check.IsRefund || !isVoid)
                {
                    result.ItemQuantity = quantity;
                    result.OriginalQuantity = originalQty;
                }
            }

            // Revenue cost, weight and VAT start at the passed values; each branch below then
            // negates, clears or copies them.
            result.RevenueCostAmount = totalCostAmount;
            result.RevenueWeightAmount = weight;
            result.VatTaxAmount = (decimal)vatTaxAmount;

            // If this is a refund check mark the neighboring object values properly according to the roles...
            if (check.IsRefund)
            {
                // Double negate where possible
                if (isVoid && !isReturn)
                {
                    grossRevenueAmount = 0;
                    netDiscountAmount = 0;
                    result.VatTaxAmount = decimal.Zero;
                }

                else
                {
                    // Everything else on a refund check has its gross revenue and discount
                    // negated; for example, 500 becomes -500.
                    grossRevenueAmount *= -1;
                    netDiscountAmount *= -1;
                }
                // Whole items count in RevenueQuantity, while split items count a fractional share
                // instead; for example, 2 pre-split units over 4 splits give 0.5.
                result.RevenueQuantity = numberOfSplits > 1 ? 0 : quantity;
                result.SplitRevenueQuantity = numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;

                // If this object is a return...
                if (isReturn)
                {

                    // A return on a refund check consumes its quantity, or its split share, with a
                    // positive sign.
                    result.ConsumedQuantity = numberOfSplits > 1 ? 0 : quantity;
                    result.SplitConsumedQuantity = numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;
                }

                // If this object has not been returned...
                if (!isReturn && !isVoid)
                {
                    // Revenue quantity, split share, cost and weight all flip sign for an entry
                    // that is neither returned nor voided.
                    result.RevenueQuantity *= -1;
                    result.SplitRevenueQuantity = result.SplitRevenueQuantity * -1;

                    result.RevenueCostAmount *= -1;
                    result.RevenueWeightAmount *= -1;

                    // If this object or the order are consumed, mark the consumption as empty...
                    if (isConsumed || check.IsConsumed)
                    {
                        result.ConsumedQuantity = 0;
                        result.SplitConsumedQuantity = (decimal)0.0;
                        result.ConsumedCostAmount = 0;
                        result.ConsumedWeightAmount = 0;
                    }

                    // ...otherwise mark the consumption the negation of themselves.
                    else
                    {
                        result.ConsumedQuantity -= numberOfSplits > 1 ? 0 : quantity;
                        result.SplitConsumedQuantity -= numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;
                        // Cost and weight are copied, already negated, while quantity is
                        // subtracted from zero, so all three come out negative.
                        result.ConsumedCostAmount = result.RevenueCostAmount;
                        result.ConsumedWeightAmount = result.RevenueWeightAmount;
                    }
                }
            }

            else if (check.IsVoid)
            {
                // A void check clears all revenue-side money, quantity, cost and weight.
                grossRevenueAmount = 0;
                netDiscountAmount = 0;
                result.VatTaxAmount = decimal.Zero;

                result.RevenueQuantity = 0;
                result.SplitRevenueQuantity = (decimal)0.0;
                result.RevenueCostAmount = 0;
                result.RevenueWeightAmount = 0;

                // Consumption is kept for a consumed entry, or for a consumed check when the entry
                // is not voided. It takes cost and weight from the parameters because the result
                // fields were just zeroed.
                if (isConsumed || (check.IsConsumed && !isVoid))
                {
                    result.ConsumedQuantity = numberOfSplits > 1 ? 0 : quantity;
                    result.SplitConsumedQuantity = numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;
                    result.ConsumedCostAmount = totalCostAmount;
                    result.ConsumedWeightAmount = weight;
                }
            }

            else if (isReturn)
            {
                // A return on an ordinary check lowers the revenue quantity or split share by the
                // entry's amount and negates cost and weight.
                result.RevenueQuantity -= numberOfSplits > 1 ? 0 : quantity;
                result.SplitRevenueQuantity -= numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;
                result.RevenueCostAmount *= -1m;
                result.RevenueWeightAmount *= -1m;

                // Unless the entry was consumed, consumption follows the revenue side with the
                // same negative values.
                if (!isConsumed)
                {
                    result.ConsumedQuantity -= numberOfSplits > 1 ? 0 : quantity;
                    result.SplitConsumedQuantity -= numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;
                    result.ConsumedCostAmount = result.RevenueCostAmount;
                    result.ConsumedWeightAmount = result.RevenueWeightAmount;
                }
            }
            else if (!isVoid)
            {
                // A plain sale reports the same positive quantity or share for revenue and
                // consumption, and consumption copies the revenue cost and weight.
                result.RevenueQuantity = numberOfSplits > 1 ? 0 : quantity;
                result.SplitRevenueQuantity = numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;

                result.ConsumedQuantity = numberOfSplits > 1 ? 0 : quantity;
                result.SplitConsumedQuantity = numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;
                result.ConsumedCostAmount = result.RevenueCostAmount;
                result.ConsumedWeightAmount = result.RevenueWeightAmount;
            }

            else
            {
                // A voided entry on an ordinary check keeps consumption only if consumed. It
                // copies cost and weight before the lines below zero them, so this order of steps
                // matters.
                if (isConsumed)
                {
                    result.ConsumedQuantity = numberOfSplits > 1 ? 0 : quantity;
                    result.SplitConsumedQuantity = numberOfSplits > 1 ? (decimal)originalQty / (decimal)numberOfSplits : (decimal)0.0;
                    result.ConsumedCostAmount = result.RevenueCostAmount;
                    result.ConsumedWeightAmount = result.RevenueWeightAmount;
                }

                grossRevenueAmount = 0;
                result.VatTaxAmount = decimal.Zero;
                netDiscountAmount = 0;
                result.RevenueCostAmount = 0;
                result.RevenueWeightAmount = 0;
            }

            // Only gross revenue and discount are converted from pennies using the currency
            // divisor; cost, weight and VAT are returned as computed.
            result.GrossRevenueAmount = MoneyTools.PenniesToDecimal(grossRevenueAmount, currencyDivisor);
            result.DiscountAmountNet = MoneyTools.PenniesToDecimal(netDiscountAmount, currencyDivisor);
            return result;
        }
    }
}
