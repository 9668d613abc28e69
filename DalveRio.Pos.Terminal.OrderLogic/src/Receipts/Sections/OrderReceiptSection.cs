/*
 * Holds the state and line-formatting helpers shared by every receipt section: the order, one
 * shared StringBuilder, configuration, translated text and terminal attributes. Subclasses
 * implement Generate and append to the same buffer, so the receipt text is the concatenation of
 * sections in the order they run. The helpers lay out fixed 33-column lines. WriteRcptData is the
 * general writer, with clamped line feeds, a length cap and justification. Language is captured
 * once, when the section is built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using System.Linq;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    public abstract class OrderReceiptSection : IOrderReceiptSection
    {
        /// <summary>
        /// Only PRT_LINE_WIDTH, MAX_TEXT_LEN and RCPT_FULL_NO_SEATS are read here. Several helpers
        /// use a literal 33, so changing PRT_LINE_WIDTH alone only changes
        /// AddRowWith2ItemsLeftAndRight.
        /// </summary>
        protected const int MAX_TEXT_LEN = 255;
        protected const int MAX_TENDER_DATA_LINE = 100;
        protected const int MAX_SEAT_QTY = 25;
        protected const int MAX_ITEM_DATA_LINE = (MAX_TENDER_DATA_LINE * 10);
        protected const int PRT_LINE_WIDTH = 33;
        protected const int RCPT_FULL_NO_SEATS = 1;
        protected const int RCPT_FULL_WITH_SEATS = 2;
        protected const int RCPT_SEPARATE_BY_SEAT = 3;
        protected const int NLS_lengthOneFourth = 7;
        protected const int NLS_lengthOneThird = 11;
        protected const int NLS_lengthOneHalf = 16;
        protected const int NLS_lengthTwoThirds = 21;
        protected const int NLS_lengthThreeFourths = 25;
        protected const int NLS_lengthMaxLine = 33;
        /// <summary>
        /// Set to RCPT_FULL_NO_SEATS by the constructor, which subclasses may change.
        /// </summary>
        protected int ReceiptTypeId;

        public abstract void Generate();

        public ITerminalConfigurationProvider ConfigurationProvider { get; set; }
        public ITerminalIntlText IntlText { get; set; }
        public TerminalInstanceAttributes TerminalAttributes { get; set; }

        public Order Order { get; set; }
        public StringBuilder Receipt { get; set; }
        public string Language { get; set; }

        public OrderReceiptSection(Order order, StringBuilder receipt, ITerminalConfigurationProvider configurationProvider, ITerminalIntlText intlText, TerminalInstanceAttributes terminalAttributes)
        {
            Order = order;
            Receipt = receipt;
            ConfigurationProvider = configurationProvider;
            IntlText = intlText;
            TerminalAttributes = terminalAttributes;
            // Copied at construction, so a later change to CurrentEmployeeLanguage does not reach
            // Language. AddOpenDateTimeRow and the header's SCM check read the attribute directly
            // instead.
            Language = TerminalAttributes.CurrentEmployeeLanguage;

            ReceiptTypeId = RCPT_FULL_NO_SEATS;
        }

        /// <summary>
        /// The right text is right-aligned in whatever width the left text leaves. For example, "T3
        /// C12" (6 characters) leaves 27. When the left text is 33 or longer, the width is zero or
        /// negative, and the right text follows it directly. Zero trailing feeds leaves the line
        /// open.
        /// </summary>
        protected void AddRowWith2ItemsLeftAndRight(string left, string right, int iTrailLineFeeds)
        {
            var width = PRT_LINE_WIDTH - left.Length;
            Receipt.AppendFormat("{0}{1," + width + "}", left, right);
            for (var i = 0; i < iTrailLineFeeds; i++)
                Receipt.AppendLine();
        }

        /// <summary>
        /// Lays out 7 for the quantity, a space, the text, a space, then the price right-aligned in
        /// 24 minus the text length, for 33 in all. For example, "Burger" gives a price field of
        /// 18. A code of up to 3 characters takes its own field at the end, and the price field
        /// shrinks to match: "AB" gives 15 plus 3. A longer code goes on its own line,
        /// right-aligned to 33.
        /// </summary>
        protected void AddMenuItemRowToReceipt(string quantity, string receiptText, string price, string receiptCode)
        {
            var lines = new List<string>();

            var bufferLength = 26 - receiptText.Length - 2;
            if (string.IsNullOrEmpty(receiptCode))
            {
                lines.Add(string.Format("{0,7} {1} {2," + bufferLength + "}", quantity, receiptText, price));
            }
            else
            {
                if (receiptCode.Length > 3)
                {
                    lines.Add(string.Format("{0,7} {1} {2," + bufferLength + "}", quantity, receiptText, price));
                    lines.Add(string.Format("{0,33}", receiptCode));
                }
                else
                {
                    bufferLength -= receiptCode.Length + 1;
                    lines.Add(string.Format("{0,7} {1} {2," + bufferLength + "}{3," + (receiptCode.Length + 1) + "}", quantity, receiptText, price, receiptCode));
                }
            }
            lines.ForEach(row => Receipt.AppendLine(row));
        }

        protected void AddPackageItemRowToReceipt(string preTextAndQuantityText, string receiptText, string receiptCode, bool printQuantity)
        {
            // The prefix field is exactly its own length, so it is never padded. Without the
            // quantity, the text starts after 9 spaces.
            var line = printQuantity ?
               string.Format("        {0," + preTextAndQuantityText.Length + "} {1}", preTextAndQuantityText, receiptText) :
               string.Format("        {0} {1}", string.Empty, receiptText);
            if (string.IsNullOrEmpty(receiptCode))
                WriteRcptData(line, Justification.Left, 0, 1);
            else
            {
                // The code is right-aligned in a field of 33 − line length + code length − 1. For
                // example, a 20-character line with a 3-character code gives a width of 15, so the
                // combined string is 35 characters.
                var width = 33 - line.Length + receiptCode.Length - 1;
                WriteRcptData(string.Format("{0}{1," + width + "}", line, receiptCode), Justification.Left, 0, 1);
            }
        }

        protected void AddModifierItemRowToReceipt(string preTextAndQuantityText, string receiptText, int amount, string receiptCode)
        {
            string line;
            // The empty field is as wide as the prefix, so modifier text lines up under package
            // text that carries a quantity prefix. A nonzero amount is converted with the
            // terminal's currency divisor and shown in brackets with two decimals.
            if (amount == 0)
                line = string.Format("        {0," + preTextAndQuantityText.Length + "} {1}", string.Empty, receiptText);
            else
                line = string.Format("        {0," + preTextAndQuantityText.Length + "} {1} [{2:F2}]", string.Empty, receiptText, MoneyTools.ToMoney(amount, TerminalAttributes.CurrencyDivisor));

            if (string.IsNullOrEmpty(receiptCode))
                WriteRcptData(line, Justification.Left, 0, 1);
            else
            {
                var width = 33 - line.Length + receiptCode.Length - 1;
                WriteRcptData(string.Format("{0}{1," + width + "}", line, receiptCode), Justification.Left, 0, 1);
            }
        }

        protected void AddSpecialInstructionRowToReceipt(string specialInstructionText)
        {
            // A 9-space indent puts instructions under item text.
            var line = string.Format("{0,8} {1}", string.Empty, specialInstructionText);
            WriteRcptData(line, Justification.Left, 0, 1);
        }

        protected void AddDiscountToReceipt(Transactions.Financial.Discount discount)
        {

            // A lot of checks are performed in the original code to determine whether to print the discount name
            // or the pick description. The result of which isn't used, and simply is a lookup by the
            // discount Id from configuration data. Thus the logic isn't ported over.
            var terminalDiscount = ConfigurationProvider.GetDiscounts(TerminalAttributes).FirstOrDefault(d => d.Id == discount.Id);
            if (terminalDiscount == null)
                throw new Exception(string.Format("Couldn't find discount data by discount Id: {0}", discount.Id));

            // The stored total is negated and cast to long before conversion, so the printed
            // amount has the opposite sign.
            var sFinalPrice = MoneyTools.ToMoney((long)(discount.TotalAmount * -1), TerminalAttributes.CurrencyDivisor);

            var data = string.Format("{0} {1}", "*D", terminalDiscount.Name);
            AddRowWith2ItemsLeftAndRight(data, sFinalPrice, 1);

            // SKU prints only when the custom-data option is on, while ExtraData prints whenever
            // it is not blank. Both are indented under the discount name.
            if (!string.IsNullOrWhiteSpace(discount.SKU) &&
                (ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TerminalEnableReceiptPrintingDiscountCustomData)))
            {

                data = string.Format("{0} {1}", "  ", discount.SKU);
                AddRowWith2ItemsLeftAndRight(data, string.Empty, 1);
            }

            if (!string.IsNullOrWhiteSpace(discount.ExtraData))
            {
                data = string.Format("{0} {1}", "  ", discount.ExtraData);
                AddRowWith2ItemsLeftAndRight(data, string.Empty, 1);
            }
        }

        protected void AddOpenDateTimeRow(Order order)
        {
            // Seconds are added only when the multi-language option is on and the employee
            // language is exactly "fr-fr".
            string leftText = order.OpenDateTime.ToShortDateString();

            // Show seconds in the time for French output
            if (ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TerminalUseMultipleReceiptLanguages) &&
                TerminalAttributes.CurrentEmployeeLanguage == "fr-fr")
                AddRowWith2ItemsLeftAndRight(leftText, order.OpenDateTime.ToString("HH:mm:ss"), 1);
            else AddRowWith2ItemsLeftAndRight(leftText, order.OpenDateTime.ToString("HH:mm"), 1);
        }

        protected void PrintBarCode(Order order)
        {
            // No line feed follows the marker, so the caller's next write continues after it.
            WriteRcptData(string.Format("@##{0}@", order.OrderNumber), Justification.Left, 0, 0);
        }

        /// <summary>
        /// Null data writes nothing. Lead feeds are clamped to 0 to 10, while trailing feeds above
        /// 10 become 10 and negative values become 1. Text is capped against MAX_TEXT_LEN: for
        /// example, 300 characters with 0 lead and 1 trailing give a limit of 253, and the
        /// substring keeps 252. Right justification applies under 33 characters and centring at 31
        /// or fewer; anything longer is appended as is.
        /// </summary>
        public void WriteRcptData(string data, Justification iJustify = Justification.Left, int iLeadLineFeeds = 0, int iTrailLineFeeds = 1, int iCheckStatus = 0)
        {
            if (data == null)
                return;

            int iCounter;
            var iStringLen = data.Length;

            if (iLeadLineFeeds > 10)
                iLeadLineFeeds = 10;
            else if (iLeadLineFeeds < 0)
                iLeadLineFeeds = 0;

            if (iTrailLineFeeds > 10)
                iTrailLineFeeds = 10;
            else if (iTrailLineFeeds < 0)
                iTrailLineFeeds = 1;

            if (iStringLen + iLeadLineFeeds + iTrailLineFeeds >= MAX_TEXT_LEN)
                iStringLen = MAX_TEXT_LEN - iLeadLineFeeds - iTrailLineFeeds - 1;

            for (iCounter = 0; iCounter < iLeadLineFeeds; iCounter++)
                Receipt.AppendLine();

            if (data.Length > iStringLen)
                data = data.Substring(0, iStringLen - 1);

            if (iJustify == Justification.Right && iStringLen < 33)
            {
                Receipt.AppendFormat("{0,33}", data);
            }
            else if (iJustify == Justification.Center && iStringLen <= 31)
            {
                // Centring pads left to (33 + length) / 2 and then right to 33. For example,
                // "MENU" becomes 14 spaces, the word, then 15 spaces.
                Receipt.AppendFormat("{0,-33}",
                    string.Format("{0," + ((33 + data.Length) / 2) + "}", data));
            }
            else
            {
                Receipt.Append(data);
            }


            for (iCounter = 0; iCounter < iTrailLineFeeds; iCounter++)
                Receipt.AppendLine();

        }

        public void AppendLine()
        {
            Receipt.AppendLine();
        }

        public void WriteTable(ReceiptTable table)
        {
            // Each column gets 33 divided by the header count, rounded with .NET's default to-even
            // rounding, and the last column takes the remainder. Four headers give 8, 8, 8 and 9,
            // and two headers give 16.5, rounded to 16, with 17 for the last.
            var width = (int)Math.Round(33d / table.Headers.Count);
            var lastIndex = table.Headers.Count - 1;
            var lastWidth = 33 - (lastIndex * width);
            for (var i = 0; i < lastIndex; i++)
                Receipt.Append(table.Headers[i].PadLeft(width));
            Receipt.Append(table.Headers[lastIndex].PadLeft(lastWidth));
            Receipt.AppendLine();

            // Rows and Footers may be null and are then skipped. Each row must have at least as
            // many cells as Headers, and extra cells are ignored. PadLeft never truncates, so a
            // wide cell pushes the rest of its line.
            if (table.Rows != null)
            {
                foreach (var row in table.Rows)
                {
                    for (var i = 0; i < lastIndex; i++)
                        Receipt.Append(row.RowData[i].PadLeft(width));
                    Receipt.Append(row.RowData[lastIndex].PadLeft(lastWidth));
                    Receipt.AppendLine();
                }
            }

            if (table.Footers != null)
            {
                for (var i = 0; i < lastIndex; i++)
                    Receipt.Append(table.Footers[i].PadLeft(width));
                Receipt.Append(table.Footers[lastIndex].PadLeft(lastWidth));
                Receipt.AppendLine();
            }
        }

    }
}
