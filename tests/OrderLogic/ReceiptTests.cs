/*
 * Prints receipts for the full test check and looks for lines in their text. The first test reads
 * a customer receipt before and after a cash payment, then the raw receipt and the kitchen chit of
 * the same order; the second turns on the tax-code option and checks the width of an item row and
 * the table line. Each test takes its own OrderLogicStore, so rewriting a cook file in one does
 * not affect the other.
 */
using System.Text;
using DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.OrderLogic.Receipts;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using Xunit;

namespace DalveRio.Tests.OrderLogic
{
    public class ReceiptTests
    {
        [Fact]
        public void CustomerRawAndKitchenReceiptsShowTheCheck()
        {
            var store = new OrderLogicStore(347, 505 /* fiscal printing */);
            store.Attributes.CurrentEmployeeLanguage = "fr-fr";
            // Replaces the constructor's check type with one rounding to a basis of 100, which is
            // where the -0.10 rounding line and the whole 63.00 total come from.
            store.Write("CT1.CFG", new CT1_Config_Type(), new CheckType { Id = 1, PriceLevelId = 1, RoundBasis = 100, RoundType = RoundingType.Nearest });
            var (builder, order) = OrderTotalsTests.FullCheck(store);

            var text = new StringBuilder();
            var customerReceipt = new TerminalOrderReceipt { ConfigurationProvider = store.Provider, IntlText = new TerminalIntlText(), TerminalAttributes = store.Attributes };
            customerReceipt.GenerateReceipt(order, text);
            var receipt = text.ToString();
            foreach (var line in new[] { "Bienvenidos", "Server Ana L", "Provisional note", "2 Item 101            26.00", "Sin sal",
                "*D Personal                 -2.60", "R 1 Item 102            -3.00", "Rounding      -0.10", "Total      63.00", "Number of lines: 8", "10%  53.00   5.04  58.04    A" })
                Assert.Contains(line, receipt);

            // A second receipt after a payment names the new tender.
            builder.AddPayment(new Payment { Id = 1, PaymentAmount = 2000 });
            // A tax that carries no rate (as read back from boxcars without one) prints the configured 10%.
            order.Taxes.ForEach(t => t.Percent = 0);
            // Clear empties the builder and returns it, so the second receipt is not appended to
            // the first.
            customerReceipt.GenerateReceipt(order, text.Clear());
            // A regex, since the gap between the tender name and its amount depends on padding.
            Assert.Matches(@"Cash +20\.00", text.ToString());
            Assert.Contains("10%  53.00", text.ToString());

            Assert.Contains("Item 101 2600", RawOrderReceipt.Create(order, store.Attributes));
            // Only the first lines are checked: item 101, its modifier 301 indented, then item
            // 103; Replace turns the expected line breaks into the platform's.
            Assert.StartsWith("MI 101\r\n   Mod 301\r\nMI 103".Replace("\r\n", System.Environment.NewLine), new KitchenChit().Generate(order));
        }

        [Fact]
        public void ItemRowsWithATaxCodeKeepTheLineWidthAndTheTableIsPrinted()
        {
            var store = new OrderLogicStore(347, 1198 /* tax code on item rows */);
            var (_, order) = OrderTotalsTests.FullCheck(store);
            order.Table = "12";
            var text = new StringBuilder();
            new TerminalOrderReceipt { ConfigurationProvider = store.Provider, IntlText = new TerminalIntlText(), TerminalAttributes = store.Attributes }.GenerateReceipt(order, text);
            // 7 + 1 + 8 + 1 + 14 + 2 = 33 columns.
            Assert.Contains("      2 Item 101          26.00 A" + System.Environment.NewLine, text.ToString());
            Assert.Contains("Table 12", text.ToString());
        }
    }
}
