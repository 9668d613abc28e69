/*
 * Writes the totals block of an order receipt. Generate fetches every amount from the injected
 * OrderCalculator up front. It then prints a centered heading, optional sales and discount lines,
 * the subtotal, gratuities and service charges, taxes, rounding and the total, each
 * right-justified. Terminal options choose between single summary lines and per-category
 * breakdowns for gratuities and taxes, and PrintGratuityCategoryLines handles the gratuity
 * breakdown. Lines for zero amounts are left out, except the heading, subtotal and total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using Enum = System.Enum;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    public class OrderReceiptSubtotal : OrderReceiptSection
    {
        /// <summary>
        /// Supplied by the caller. GetSubtotAmount is called with a different numeric selector for
        /// each amount below.
        /// </summary>
        private readonly OrderCalculator _orderCalculator;

        public OrderReceiptSubtotal(Order order, StringBuilder receipt, Configuration.ITerminalConfigurationProvider configurationProvider, Configuration.ITerminalIntlText intlText,
            TerminalInstanceAttributes terminalAttributes, OrderCalculator orderCalculator) : base(order, receipt, configurationProvider, intlText, terminalAttributes)
        {
            _orderCalculator = orderCalculator;
        }

        public override void Generate()
        {
            long subtAmount = _orderCalculator.GetSubtotAmount(Order, 2);
            long sales = _orderCalculator.GetSubtotAmount(Order, 3);
            long discounts = _orderCalculator.GetSubtotAmount(Order, 4);
            long taxes = _orderCalculator.GetSubtotAmount(Order, 5);
            long gratuities = _orderCalculator.GetSubtotAmount(Order, 6);
            long serviceCharges = _orderCalculator.GetSubtotAmount(Order, 7);
            long roundings = _orderCalculator.GetSubtotAmount(Order, 25);
            long totalAmount = _orderCalculator.GetSubtotAmount(Order, 1);

            WriteRcptData(IntlText.GetText(5032, Language), Justification.Center);

            // The sales and discount lines appear only when the order has a discount; the
            // discount prints negated.
            if (discounts != 0)
            {
                // Each amount plus two trailing spaces is left-padded to a fixed width: "12.50"
                // becomes "12.50  ", and padding to 10 gives "   12.50  ". Longer values are not
                // truncated.
                WriteRcptData($"{IntlText.GetText(5017, Language)} {$"{MoneyTools.ToMoney(sales, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(10)}   ", Justification.Right);
                WriteRcptData($"{IntlText.GetText(5018, Language)} {$"{MoneyTools.ToMoney(-discounts, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(10)}    ", Justification.Right);
            }

            // The subtotal line always prints, padded to 12 characters like the lines below.
            WriteRcptData($"{IntlText.GetText(5019, Language)} {$"{MoneyTools.ToMoney(subtAmount, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(12)}", Justification.Right);

            // Option 1236 prints one line per gratuity or service charge category instead of a
            // single total line for each.
            if (ConfigurationProvider.GetTerminalOption(TerminalAttributes, 1236))
            {
                if (gratuities != 0)
                {
                    PrintGratuityCategoryLines(Order.Gratuities);
                }
                if (serviceCharges != 0)
                {
                    PrintGratuityCategoryLines(Order.ServiceCharges);
                }
            }
            else
            {
                if (gratuities != 0)
                {
                    WriteRcptData($"{IntlText.GetText(5020, Language)} {$"{MoneyTools.ToMoney(gratuities, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(12)}", Justification.Right);
                }
                if (serviceCharges != 0)
                {
                    WriteRcptData($"{IntlText.GetText(5021, Language)} {$"{MoneyTools.ToMoney(serviceCharges, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(12)}", Justification.Right);
                }
            }
            if (taxes != 0)
            {
                // Option 303 replaces the single tax line with one line per tax category.
                if (ConfigurationProvider.GetTerminalOption(TerminalAttributes, 303) == true)
                {
                    Dictionary<int, long> tranTax = new Dictionary<int, long>();
                    // With option 303 on but no entries in Order.Taxes, no tax line prints even
                    // though taxes is nonzero.
                    if (Order.Taxes.Count > 0)
                    {
                        IEnumerable<Configuration.Tax> tax = ConfigurationProvider.Taxes(TerminalAttributes);
                        IEnumerable<TaxCategory> taxCategory = ConfigurationProvider.GetTaxCategories(TerminalAttributes);

                        foreach (Transactions.Financial.Tax tran in Order.Taxes)
                        {
                            Configuration.Tax taxTmp = tax.FirstOrDefault(t => t.Id == tran.Id);
                            // A tax on the order with no configured match stops receipt generation
                            // with ConfigurationNotFoundException.
                            if (taxTmp == null)
                                throw new ConfigurationNotFoundException(19, $"Couldn't find tax data by tax Id [{tran.Id}]");
                            // Taxes sharing a category are summed: two category-4 taxes of 50 and
                            // 30 give one line of 80.
                            if (!tranTax.ContainsKey(taxTmp.TaxCategoryId))
                                tranTax.Add(taxTmp.TaxCategoryId, tran.TotalTaxAmount);
                            else
                                tranTax[taxTmp.TaxCategoryId] += tran.TotalTaxAmount;
                        }
                        foreach (KeyValuePair<int, long> taxCatAmount in tranTax)
                        {
                            // First throws if a tax points to a tax category that is not
                            // configured.
                            TaxCategory cat = taxCategory.First(c => c.Id == taxCatAmount.Key);

                            WriteRcptData($"{cat.Name} {$"{MoneyTools.ToMoney(taxCatAmount.Value, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(12)}  ", Justification.Right);
                        }
                    }
                }
                else
                {
                    WriteRcptData($"{IntlText.GetText(5022, Language)} {$"{MoneyTools.ToMoney(taxes, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(12)}", Justification.Right);
                }
            }

            if (roundings != 0)
            {
                WriteRcptData($"{IntlText.GetText(5023, Language)} {$"{MoneyTools.ToMoney(roundings, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(12)}", Justification.Right);
            }

            // The total line always prints, even when it is zero.
            WriteRcptData($"{IntlText.GetText(5024, Language)} {$"{MoneyTools.ToMoney(totalAmount, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(12)}", Justification.Right, 0, 2);
        }

        /// <summary>
        /// Prints one right-justified line per distinct category in the collection, in the order
        /// categories first appear, with the category's configured name and the sum of its amounts.
        /// </summary>
        private void PrintGratuityCategoryLines(GratuityCollection gratuities)
        {
            IEnumerable<int> gratuityCategoryIds = gratuities.Select(p => p.CategoryId).Distinct();
            IEnumerable<GratuityCategory> categories = ConfigurationProvider.GetGratuityCategories(TerminalAttributes).Where(c => gratuityCategoryIds.Contains((int) c.Id));

            foreach (int categoryId in gratuityCategoryIds)
            {
                string catName = categories.FirstOrDefault(c => c.Id == categoryId).Name;
                // Amounts are summed as int, and a category whose entries cancel out, such as 500
                // and -500, prints nothing.
                int amount = gratuities.Where(g => g.CategoryId == categoryId).Sum(c => c.Amount);

                if (amount == 0)
                {
                    continue;
                }

                WriteRcptData($"{catName} {$"{MoneyTools.ToMoney(amount, TerminalAttributes.CurrencyDivisor)}  ".PadLeft(12)}", Justification.Right);
            }
        }
    }
}
