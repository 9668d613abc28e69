/*
 * Builds a full check through OrderBuilder and checks every subtotal the calculator derives. It
 * then checks that OrderCalculator.UpdateOrderSubtotalFields can rebuild the subtotal fields from
 * the order's own rows. NewCheck is the shared starting point for the other order tests. FullCheck
 * adds items, an item discount, an order discount it removes again, a return and an open gratuity,
 * and then recalculates.
 */
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.OrderLogic;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using DalveRio.Tests.CookFiles;
using Xunit;

namespace DalveRio.Tests.OrderLogic
{
    public class OrderTotalsTests
    {
        internal static (OrderBuilder, Order) NewCheck(OrderLogicStore store)
        {
            var builder = new OrderBuilder(store.Provider, store.Attributes);
            return (builder, builder.CreateOrder(SampleCookFiles.TerminalId, SampleCookFiles.ProfitCenterId, 1, 11));
        }

        /// <summary>Two burgers with cheese and a note, a kilo of fish, wine with its tax included and a returned cola.</summary>
        internal static (OrderBuilder, Order) FullCheck(OrderLogicStore store)
        {
            var (builder, order) = NewCheck(store);
            builder.AddItem(101, 2, new List<OrderItemModifier> { new OrderItemModifier { Id = 301 } },
                new List<OrderSpecialInstruction> { new OrderSpecialInstruction { Id = 701 } });
            builder.AddWeightedItem(103, 1.25m);
            builder.AddItem(104, 1);
            builder.AddItem(102, 1);
            builder.CalculateSubtotals();
            // Item discount 1 goes on item 0, the burgers. The order discount is added and removed
            // again, so Discounts must hold exactly that one.
            builder.AddDiscountToItem(0, 1, 11);
            builder.AddDiscountToOrder(2, 11);
            builder.RemoveDiscountFromOrder(order.Discounts.Single());
            // Item 3 is the cola, which turns into -3.00.
            builder.ReturnItem(3);
            order.OpenGratuityPercent = 1000;
            builder.CalculateSubtotals();
            return (builder, order);
        }

        [Fact]
        public void CheckWithItemsDiscountsGratuitiesAndReturnHasItsTotals()
        {
            var store = new OrderLogicStore(347 /* several discounts */, 192 /* tax on the service charge */);
            // Replaced with a rounding basis of 100, so the check total is rounded to whole units.
            store.Write("CT1.CFG", new CT1_Config_Type(), new CheckType { Id = 1, PriceLevelId = 1, RoundBasis = 100, RoundType = RoundingType.Nearest });
            var (_, order) = FullCheck(store);

            // Fish is 1.25 kg less the 0.25 tare, at 20.00 a kilo. Wine's 11.00 holds 1.00 of tax,
            // leaving 10.00. The burgers' 26.00 is before their discount.
            Assert.Equal(new[] { 2600, 2000, 1000, -300 }, order.Items.Select(i => i.TotalPriceNet));
            Assert.Equal("Sin sal", order.Items[0].SpecialInstructions.Single().Text);
            // The discount is 10 % of 26.00. Tax is (23.40 + 20.00 - 3.00) × 10 % = 4.04, plus 10
            // % of the 2.52 service charge under option 192, giving 4.29.
            Assert.Equal((5300L, 260L, 429L, 100L), (order.SUBTOT_sales_amt, order.SUBTOT_disc_amt_net, order.SUBTOT_tax_amt, order.SUBTOT_tax_amt_ti));
            // 53.00 - 2.60 + 4.29 + 1.00 included tax + 5.14 gratuity + 2.52 service charge =
            // 63.35. This rounds to 63.00, a rounding amount of -0.35.
            Assert.Equal((514L, 252L, -35, 6300L), (order.SUBTOT_grat_amt, order.SUBTOT_service_amt, order.SubtotalRoundAmount, order.SUBTOT_check_amt));
            var tipRow = order.EmployeeTipGratuities.Single();
            Assert.Equal((11, 514, 252), (tipRow.EmployeeId, tipRow.GratuityAmount, tipRow.ServiceChargeAmount));
        }

        [Fact]
        public void SubtotalFieldsAreRebuiltFromTheCheckAlone()
        {
            var (_, order) = FullCheck(new OrderLogicStore(347));
            order.SUBTOT_sales_amt = order.SUBTOT_tax_amt = order.SUBTOT_check_amt = 0;
            OrderCalculator.UpdateOrderSubtotalFields(order);
            // Without option 192 or the basis of 100, tax is 4.04 and the check is 53.00 - 2.60 +
            // 4.04 + 1.00 + 5.14 + 2.52 = 63.10.
            Assert.Equal((5300L, 404L, 6310L), (order.SUBTOT_sales_amt, order.SUBTOT_tax_amt, order.SUBTOT_check_amt));
        }
    }
}
