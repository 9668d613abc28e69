using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using Xunit;

namespace DalveRio.Tests.OrderLogic
{
    public class PaymentTests
    {
        [Fact]
        public void PaymentsFollowTheTenderRulesUntilTheCheckMayClose()
        {
            var store = new OrderLogicStore(377 /* cash rounding */);
            var (builder, order) = OrderTotalsTests.NewCheck(store);
            var calc = builder.Calculator;
            builder.AddItem(101, 2);
            builder.CalculateSubtotals();
            Assert.Equal(2875, calc.GetRemainingBalance(order)); // 25.00 + 2.50 tax + 1.25 service charge

            // Cash over-tenders to change only; a card authorization holds part of the balance.
            Assert.Throws<ConfigurationException>(() => builder.AddPayment(new Payment { Id = 1, PaymentAmount = 100, TipAmount = 10 }));
            builder.AddPayment(new Payment { Id = 2, PaymentAmount = 500 }, isPreAuth: true);
            builder.CalculateSubtotals();
            Assert.Equal(2375, calc.GetRemainingBalance(order));

            // The coupon applies its discount: 20.00 + 2.00 tax + 1.00 service charge less 6.00 paid.
            var coupon = builder.AddPaymentAndCheckTenderReductions(new Payment { Id = 4, PaymentAmount = 100 });
            Assert.Equal((2, 500L, 2375L, 1700L), (coupon.DiscountApplied.Id, order.SUBTOT_disc_amt_net, coupon.RemainingBefore, coupon.Remaining));
            Assert.Equal("This tender reduces the balance due.\n\n", coupon.Message);
            // The comp removes its share (2.52 of 20.00) of the removable tax: 2.00 less 0.25.
            var comp = builder.AddPaymentAndCheckTenderReductions(new Payment { Id = 3, PaymentAmount = 252 });
            Assert.Equal((true, 1700L, 1423L, 175L), (comp.HasReduction, comp.RemainingBefore, comp.Remaining, order.SUBTOT_tax_amt));
            builder.CalculateSubtotals();
            Assert.False(calc.IsCheckClosable(order));

            // Cash for the 14.23 left is rounded down to 14.20 and the check closes.
            builder.AddPayment(new Payment { Id = 1, PaymentAmount = (int)calc.GetRemainingBalance(order) });
            builder.CalculateSubtotals();
            Assert.Equal((1420, -3, 0L), (order.Payments[2].PaymentAmount, order.CashTenderRoundAmount, calc.GetRemainingBalance(order)));
            Assert.True(calc.IsCheckClosable(order));
        }
    }
}
