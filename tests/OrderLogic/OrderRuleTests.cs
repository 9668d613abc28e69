/*
 * Checks three tax rules of the order calculator on checks from OrderTotalsTests.NewCheck. The
 * first keeps taxes of two categories apart and lets a comp take off only the removable one. The
 * second has a tax-included item add no regular tax, and the third takes VAT out of prices. Each
 * test changes the store's files or attributes before the check is created, and calls
 * CalculateSubtotals before it reads any total.
 */
using System.Linq;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Utilities;
using Xunit;

namespace DalveRio.Tests.OrderLogic
{
    public class OrderRuleTests
    {
        [Fact]
        public void SubtotalsSplitTaxesByCategoryAndACompRemovesTheTaxItCovers()
        {
            // A second tax of 5 % in another category on the same items.
            var store = new OrderLogicStore()
                .Write("TX1.CFG", new TX1_Config_Type(),
                    new Tax { Id = 1, Name = "IVA", Percentage = 10000, TaxCategoryId = 1, RoundBasis = 1, RoundType = RoundingType.Nearest, IsRemovable = true },
                    new Tax { Id = 2, Name = "City", Percentage = 5000, TaxCategoryId = 2, RoundBasis = 1, RoundType = RoundingType.Nearest })
                .Write("TAXGRP1.CFG", new TAXGRP1_Config_Type(),
                    new CheckTypeTaxGroupTax { CheckTypeId = 1, TaxGroupId = 1, TaxId = 1 }, new CheckTypeTaxGroupTax { CheckTypeId = 1, TaxGroupId = 1, TaxId = 2 });
            // Write returns the store, so the chained calls replace TX1.CFG and add TAXGRP1.CFG.
            // Both taxes are then tied to check type 1 and tax group 1, which holds every item.
            var (builder, order) = OrderTotalsTests.NewCheck(store);
            builder.AddItem(101, 2);
            builder.CalculateSubtotals();
            var calc = builder.Calculator;
            // Two burgers are 25.00, so the two values match the 10 % tax (2.50) and the 5 % tax
            // (1.25).
            Assert.Equal((250L, 125L), (calc.GetSubtotAmount(order, 14), calc.GetSubtotAmount(order, 15)));
            // Comp tender 3 over the whole balance of 30.00 would leave it without the removable 2.50; the check itself is kept.
            Assert.Equal(2750L, calc.GetSubtotAmount(order, 18, 3));
            // The check stays 30.00: 25.00, plus both taxes (3.75), plus the 5 % service charge
            // (1.25). Asking about the comp sets no comp tender on the order.
            Assert.Equal((3000L, 0), (order.SUBTOT_check_amt, order.CompTenderId));
        }

        [Fact]
        public void ATaxIncludedItemAddsNoRegularTaxAfterARegularItem()
        {
            // The burger is added first and the tax-included wine after it, which is the order the
            // test name checks.
            var (builder, order) = OrderTotalsTests.NewCheck(new OrderLogicStore());
            builder.AddItem(101, 1);
            builder.AddItem(104, 1);
            builder.CalculateSubtotals();
            // Only the burger's 12.50 carries regular tax: 10 % is 1.25.
            Assert.Equal(125, order.Revenues.Single(r => r.Id == 1).RevenueTaxAmountRegular);
        }

        [Fact]
        public void VatIsTakenOutOfThePricesNotAdded()
        {
            var store = new OrderLogicStore();
            // Set on the store's attributes before NewCheck hands them to the builder.
            store.Attributes.Settings.IsVatEnabled = true;
            var (builder, order) = OrderTotalsTests.NewCheck(store);
            builder.AddItem(101, 2);
            builder.CalculateSubtotals();
            // 25.00 and the 1.25 service charge hold 2.38 of VAT at 10 %.
            Assert.Equal((2625L, 0L, 238L), (order.SUBTOT_check_amt, order.SUBTOT_tax_amt, order.SUBTOT_tax_amt_ti));
            // Only tax 1 is configured in this store, so the order has a single tax row carrying
            // the included amount.
            Assert.Equal(238, order.Taxes.Single().TaxAmountTaxIncluded);
        }
    }
}
