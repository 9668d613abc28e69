/*
 * Appends fiscal receipt content when the terminal's fiscal printing option is on. For the "fr-fr"
 * language it writes a centred title and a table of taxes, giving each tax's rate, taxable basis,
 * tax amount, gross amount and a one-letter receipt code, followed by a totals row. For any
 * language it then writes the order's fiscal footer captions and contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections.Decorators
{
    public class FiscalPostFooterSectionAppender : ISectionAppender
    {
        public void Fill(IOrderReceiptSection receiptSection)
        {
            // Returning here skips everything, including the fiscal footer lines, when the option
            // is off.
            if (!receiptSection.ConfigurationProvider.GetTerminalOption(receiptSection.TerminalAttributes, 505 /* RequiredForFiscalPrinting */))
                return;

            // The comparison is exact and case-sensitive; other languages get only the footer
            // lines below.
            if (receiptSection.Language == "fr-fr")
            {
                // ToDictionary throws if two configured taxes share an Id.
                var taxTags = receiptSection.ConfigurationProvider.Taxes(receiptSection.TerminalAttributes)
                                 .ToDictionary(k => k.Id, v => v.ReceiptCode);
                var taxTotal = 0d;
                var netTotal = 0d;
                var title = receiptSection.IntlText.GetText(9106, receiptSection.Language);
                receiptSection.AppendLine();
                // The inner format right-aligns the title in a width of (33 + length) / 2, and the
                // outer format left-aligns that in 33 columns, which centres it: an 11-character
                // title gets 11 leading spaces and is padded to 33. A title longer than 33 is not
                // cut.
                receiptSection.WriteRcptData(string.Format("{0,-33}", string.Format($"{{0,{(33 + title.Length) / 2}}}", title)), Justification.Left, 0, 1);

                // Add tax lines
                var decimalFormat = $"F{receiptSection.TerminalAttributes.DecimalDigits}";
                var table = new ReceiptTable
                {
                    Headers = new List<string>
                    {
                        receiptSection.IntlText.GetText(9107, receiptSection.Language),
                        receiptSection.IntlText.GetText(9109, receiptSection.Language),
                        receiptSection.IntlText.GetText(9121, receiptSection.Language),
                        receiptSection.IntlText.GetText(9108, receiptSection.Language),
                        ""
                    },
                    Rows = new List<ReceiptTable.TableRow>(receiptSection.Order.Taxes.Count)
                };
                foreach (var tax in receiptSection.Order.Taxes)
                {
                    var subTotal = tax.GetFiscalTaxableBasis(receiptSection.Order);
                    // Taxes with a zero taxable basis are left out of both the rows and the
                    // totals.
                    if (subTotal == 0)
                        continue;

                    var taxAmount = tax.GetFiscalTaxAmount(receiptSection.Order);
                    netTotal += subTotal;
                    taxTotal += taxAmount;
                    // The rate is formatted with two decimals, then trailing zeros and the point
                    // are trimmed: a Percent of 0.055 gives "5.50" and then "5.5%", and 0.2 gives
                    // "20%".
                    table.Rows.Add(new ReceiptTable.TableRow
                    {
                        RowData = new List<string>
                        {
                            $"{(tax.Percent * 100).ToString("F2").TrimEnd('0').TrimEnd('.')}%",
                            subTotal.ToString(decimalFormat),
                            taxAmount.ToString(decimalFormat),
                            (subTotal + taxAmount).ToString(decimalFormat),
                            GetReceiptCode(tax.Id, taxTags).ToString()
                        }
                    });
                }
                // The footer sums only the rows written above, in the same column order, with an
                // empty code column.
                table.Footers = new List<string>
                {
                    receiptSection.IntlText.GetText(9110, receiptSection.Language),
                    netTotal.ToString(decimalFormat),
                    taxTotal.ToString(decimalFormat),
                    (netTotal + taxTotal).ToString(decimalFormat),
                    ""
                };
                receiptSection.WriteTable(table);
                receiptSection.AppendLine();
            }
            // Add extra fiscal lines
            receiptSection.Order.FiscalData?.FooterLines?.ForEach(line =>
            {
                // Caption and content each get their own line and are skipped when null or empty;
                // a null FiscalData or FooterLines writes nothing.
                if (!string.IsNullOrEmpty(line.Caption))
                    receiptSection.WriteRcptData($"{line.Caption}", Justification.Left, 0, 1);
                if (!string.IsNullOrEmpty(line.Content))
                    receiptSection.WriteRcptData($"{line.Content}", Justification.Left, 0, 1);
            });
        }

        /// <summary>
        /// Returns the first character of the tax's receipt code, or a space when the tax id has no
        /// entry or its code is null or empty.
        /// </summary>
        private char GetReceiptCode(int taxId, Dictionary<int, string> taxCodes)
        {
            return taxCodes.TryGetValue(taxId, out var code) 
                   && code?.Length > 0 
                ? code[0] 
                : ' ';
        }
    }
}
