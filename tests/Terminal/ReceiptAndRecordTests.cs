/*
 * Checks two outputs built from the shared closed check: the fixed-width text that TerminalReceipt
 * builds, and the money fields of the save and summary records. The asserts pin a 33-character
 * receipt line. They also show save-record amounts derived from order subtotals held in
 * hundredths.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Transactions;
using Xunit;

namespace DalveRio.Tests.Terminal
{
    public class ReceiptAndRecordTests
    {
        [Fact]
        public void ReceiptLinesAreFixedWidth()
        {
            var receipt = new TerminalReceipt();
            receipt.WriteRcptData("TOTAL", Justification.Center, 0, 1);
            receipt.WriteRcptData("12.50", Justification.Right, 0, 1);
            receipt.AddRowWith2ItemsLeftAndRight("Tax", "0.72", 1);
            receipt.WriteTable(new ReceiptTable
            {
                Headers = new List<string> { "Qty", "Amount" },
                Rows = new List<ReceiptTable.TableRow> { new ReceiptTable.TableRow { RowData = new List<string> { "2", "9.00" } } },
            });

            var lines = receipt.Receipt.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Centered text is padded evenly: 33 minus the 5 letters of TOTAL leaves 14 spaces on
            // each side.
            Assert.Equal(new string(' ', 14) + "TOTAL" + new string(' ', 14), lines[0]);
            Assert.Equal("12.50".PadLeft(33), lines[1]);
            // The left item keeps its 3 characters, and the right item is right-aligned in the
            // remaining 30.
            Assert.Equal("Tax" + "0.72".PadLeft(30), lines[2]);
            // Table columns split the 33 characters into 16 and 17, and each header and cell is
            // right-aligned in its column.
            Assert.Equal("Qty".PadLeft(16) + "Amount".PadLeft(17), lines[3]);
            Assert.Equal("2".PadLeft(16) + "9.00".PadLeft(17), lines[4]);
        }

        [Fact]
        public void SaveRecordsCarryTheOrderSubtotals()
        {
            var order = Checks.Closed();
            order.SUBTOT_check_amt = 972;
            order.SUBTOT_sales_amt = 1000;
            order.SUBTOT_disc_amt = 100;
            order.SUBTOT_tax_amt = 72;

            var record = new RecordSaveCheck(5, LsrRequestType.NULL, null, order);
            // Save-record amounts are the subtotals divided by 100, so 972 becomes 9.72 and 1000
            // becomes 10.
            Assert.Equal(9.72m, record.CheckTotal);
            Assert.Equal(10m, record.GrossRevenueAmount);
            Assert.Equal(1m, record.DiscountAmount);
            Assert.Equal(0.72m, record.TaxAmount);
            Assert.Single(record.Revenues);

            var summary = new OpenCheckSummary(order);
            Assert.Equal(order.set_SUBTOT_check_amt, (long)summary.CheckTotal);
            // Unlike the save record, the summary reports TaxAmount as the raw subtotal, 72, not
            // 0.72.
            Assert.Equal(72m, summary.TaxAmount);
            Assert.Equal(new List<int> { 7 }, summary.TeamMemberIds);
        }
    }
}
