/*
 * Checks discount eligibility rules on single items and the search for the best of several
 * candidate discounts on a check built by OrderTotalsTests.NewCheck. FindBestDiscount reports the
 * winner's figures without adding a discount to the order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.OrderLogic;
using Xunit;

namespace DalveRio.Tests.OrderLogic
{
    public class DiscountTests
    {
        [Fact]
        public void RulesDecideTheItemsAndTheBestCheckDiscountIsFound()
        {
            var store = new OrderLogicStore();
            var (builder, order) = OrderTotalsTests.NewCheck(store);
            var burger = builder.AddItem(101, 6);
            var cola = builder.AddItem(102, 1);
            builder.CalculateSubtotals();

            var rules = new DiscountRuleFilter(store.Attributes, store.Provider);
            // The rule filter gives 1 for the burger and -1 for the cola under discount 1, and 0
            // for the cola under discount 2.
            Assert.Equal((1, -1), (rules.DiscountAllowedOnItemWithEligibilityRules(1, burger, 1), rules.DiscountAllowedOnItemWithEligibilityRules(1, cola, 1)));
            Assert.Equal(0, rules.DiscountAllowedOnItemWithEligibilityRules(2, cola, 1));
            // Discount 1's time rule is checked against a fixed date, not the clock, so the result
            // does not depend on when the test runs.
            Assert.True(rules.VerifyRuleIsApplicableAtThisTime(store.Provider.GetDiscounts(store.Attributes).First(d => d.Id == 1), new DateTime(2026, 5, 1)));

            var best = new BestDiscountApplicableFilter(store.Attributes, store.Provider, builder).FindBestDiscount(order, new List<int> { 2, 3 });
            // 10 % of 78.00 with its tax and service charge saves more than 5.00 off; the check is left as it was.
            Assert.Equal((3, 8970L, 897L), (best.Id, best.InBalance, best.ApplicableValue));
            // ApplicableValue 897 is 10 % of the 8970 InBalance, which equals the check's
            // SUBTOT_check_amt.
            Assert.Equal((0, 8970L), (order.Discounts.Count, order.SUBTOT_check_amt));
            // With no candidate there is no best discount.
            Assert.Null(new BestDiscountApplicableFilter(store.Attributes, store.Provider, builder).FindBestDiscount(order, new List<int>()));
        }
    }
}
