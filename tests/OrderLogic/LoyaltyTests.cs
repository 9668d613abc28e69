/*
 * Checks which parts of a check count toward loyalty earn and redeem, using a store with one
 * loyalty-eligible revenue category and one earnable tax. Subtotals are recalculated before each
 * calculation.
 */
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using Xunit;
using Tax = DalveRio.Pos.Terminal.Configuration.Tax;

namespace DalveRio.Tests.OrderLogic
{
    public class LoyaltyTests
    {
        [Fact]
        public void EarnAndRedeemCountOnlyTheEligibleParts()
        {
            // Food earns and redeems, the tax only earns, the service charge does neither.
            var store = new OrderLogicStore()
                .Write("RC.CFG", new RC_Config_Type(), new RevenueCategory { Id = 1, Name = "Comida", RevenueGroup = RevenueGroup.Food, IsLoyaltyEarnEligible = true, IsLoyaltyRedeemEligible = true })
                .Write("TX1.CFG", new TX1_Config_Type(), new Tax { Id = 1, Name = "IVA", Percentage = 10000, TaxCategoryId = 1, RoundBasis = 1, RoundType = DalveRio.Pos.Utilities.RoundingType.Nearest, IsLoyaltyEarnable = true });
            var (builder, order) = OrderTotalsTests.NewCheck(store);
            builder.AddItem(101, 2);
            builder.CalculateSubtotals();
            var earn = builder.Calculator.CalculateLoylatyEligibleEarn(order);
            // Food of 2500 plus its 250 tax gives the eligible 2750; the 125 left out is the
            // service charge.
            Assert.Equal((2750L, 125L), (earn.EligibleAmt, earn.NonEligibleAmt));

            builder.AddPayment(new Payment { Id = 5, PaymentAmount = 300 });
            builder.CalculateSubtotals();
            // The 2800 eligible is the 2500 food plus the 300 already paid by payment 5.
            var redeem = builder.Calculator.CalculateLoyaltyEligibleRedeem(order);
            // Points already redeemed count as eligible; what is left to redeem is the food.
            Assert.Equal((2800L, 75L, 2500L), (redeem.EligibleAmt, redeem.NonEligibleAmt, redeem.BalEligibleAmt));
        }
    }
}
