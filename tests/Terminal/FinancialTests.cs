/*
 * Checks the financial split logic on the balanced closed order from Checks. FinancialMatrix
 * spreads revenue, discount and tax across the payments, FinancialSummary shares a team check
 * among its servers, the validators reject unbalanced or restricted payments, and the refund and
 * return calculators negate amounts. Each test takes its own copy from Checks.Closed() before
 * changing it, so the tests share no state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using Xunit;

namespace DalveRio.Tests.Terminal
{
    public class FinancialTests
    {
        [Fact]
        public void MatrixSplitsTheCheckAcrossPaymentsToThePenny()
        {
            var splits = FinancialMatrix.Calculate(Checks.Closed(), true);

            Assert.Equal(2, splits.Count);
            // The splits must add back up to the whole check: 1000 sales, 100 discount and 72 tax
            // across the two payments.
            Assert.Equal(1000, splits.Sum(s => s.Revenues[0].Sales));
            Assert.Equal(100, splits.Sum(s => s.Revenues[0].Discount));
            Assert.Equal(72, splits.Sum(s => s.Taxes[0].Amount));
            // The first split's net sales plus tax equal its 500 payment, so splits are sized by
            // payment; an even halving would have given 486.
            Assert.Equal(500, splits[0].Revenues[0].Sales - splits[0].Revenues[0].Discount + splits[0].Taxes[0].Amount);
        }

        [Fact]
        public void SummarySharesATeamCheckAmongItsServersPerSplit()
        {
            var order = Checks.Closed();
            order.IsTeamServing = true;
            order.Servers.Add(new Server(8, "Bob", 0));
            order.ServiceCharges.Add(new Gratuity { Id = 5, Amount = 100, IsServiceCharge = true, AllocateType = GratuityAllocationType.Server });
            // Raising the first payment to 600 brings the payments to 1100 less 28, which is 1072.
            // That balances the 972 check once the 100 service charge is added.
            order.Payments[0].PaymentAmount = 600;

            var summary = new FinancialSummary(order);

            Assert.Equal(2, summary.NumTenders);
            Assert.Equal(2, summary.EmployeeCount);
            Assert.Equal(2, summary.GetServiceChargeRecipientCount(0));
            // The 900 of net sales is shared equally between the two servers, 450 each.
            Assert.Equal(new long[] { 450, 450 }, new[] { summary.TotalServerNetSales(0), summary.TotalServerNetSales(1) });
            Assert.Equal(100, summary.TotalServiceChargesByServer(0) + summary.TotalServiceChargesByServer(1));
            Assert.Equal(72, summary.TotalTaxesByServer(0) + summary.TotalTaxesByServer(1));
            Assert.Equal(500, summary.SplitServerSales(0, 0) + summary.SplitServerSales(1, 0));
        }

        [Fact]
        public void ValidatorAcceptsABalancedDiscountedCheckAndRejectsAnUnbalancedOne()
        {
            var order = Checks.Closed();
            Assert.True(order.ValidatePaymentsToFinancialCollections());
            Assert.True(new TenderedCheckValidator().Validate(order));

            // One extra cent puts the payments at 973 against 972 owed, so both validations fail
            // and Calculate refuses the order.
            order.Payments[0].PaymentAmount = 501;
            Assert.False(order.ValidatePaymentsToFinancialCollections());
            Assert.Throws<InvalidCheckOrderOperation>(() => new TenderedCheckValidator().Validate(order));
            Assert.Throws<InvalidCheckOrderOperation>(() => FinancialMatrix.Calculate(order, true));

            // A single restricted tender may not pay restricted sales, with or without a discount.
            order = Checks.Closed();
            // With the discount removed, the check owes 1000 + 72, which is 1072. One restricted
            // payment matches that exactly, so only the restriction rule can reject it.
            order.Revenues[0].IsRestricted = true;
            order.Revenues[0].DiscountAmountRegular = 0;
            order.Payments.Clear();
            order.Payments.Add(new Payment { Id = 1, PaymentAmount = 1072, IsRestricted = true, TenderGuid = Guid.NewGuid() });
            Assert.Throws<InvalidCheckOrderOperation>(() => FinancialMatrix.Calculate(order, true));
        }

        [Fact]
        public void ATeamCheckWithNoServersStillSplits()
        {
            var order = Checks.Closed();
            order.IsTeamServing = true;
            order.Servers.Clear();
            // The calculation runs on a task with a 10-second wait, so a hang fails the test
            // instead of blocking the whole run.
            var calculation = Task.Run(() => FinancialMatrix.Calculate(order, true));
            Assert.True(calculation.Wait(10000));
            // With no servers, the split still carries revenue but no per-server amounts.
            Assert.Empty(calculation.Result[0].Revenues[0].ServerAmounts);
        }

        [Fact]
        public void ReturnedItemBooksNegativeRevenueAndRefundNegatesSales()
        {
            var check = Checks.Closed();
            var item = new OrderItem { Quantity = 2, PriceNet = 450, IsReturn = true };

            // The returned item of 2 units at 450 books quantity -2. The expected cost of -3 is 2
            // × 1.5 negated, and the gross of 9 matches 2 × 450 divided by the 100 passed last.
            var amounts = RefundReturnVoidLogic.Calculate(item, check, 1.5m, 100);
            Assert.Equal(-2, amounts.RevenueQuantity);
            Assert.Equal(-2, amounts.ConsumedQuantity);
            Assert.Equal(-3m, amounts.RevenueCostAmount);
            Assert.Equal(9m, amounts.GrossRevenueAmount);

            var modifier = new OrderItemModifier { Quantity = 1, PriceNet = 50 };
            // For the modifier, 1 × 50 divided by 100 gives the expected 0.5.
            Assert.Equal(0.5m, RefundReturnVoidLogic.Calculate(modifier, new OrderItem { Quantity = 1 }, check, 0.2m, 100).GrossRevenueAmount);

            // Flagging the check as a refund, with the item no longer a return, makes the item
            // calculator negate 2 × 450 into -900.
            check.IsRefund = true;
            item.IsReturn = false;
            var refund = ItemRefundReturnVoidLogic.CalculateItemAmounts(check, item);
            Assert.Equal(-900, refund.RevenueAmount);
            Assert.Equal(-2, refund.RevenueQuantity);
            Assert.Equal(-2, refund.ConsumedQuantity);

            // A refunded weighed item takes back its weight: 1.5 kg a unit, 2 units.
            var fish = new OrderItem { Quantity = 2, PriceNet = 450, IsWeightedItem = true, WeightNoDecimals = 1500 };
            // The refund calculator is expected to take back one unit's weight, -1.5. The return
            // calculation, given 1.5 as its third argument, gives -3 for both units.
            Assert.Equal(-1.5m, ItemRefundReturnVoidLogic.CalculateItemAmounts(check, fish).ConsumedWeightAmount);
            Assert.Equal(-3m, RefundReturnVoidLogic.Calculate(fish, check, 1.5m, 100).ConsumedWeightAmount);
        }
    }
}
