/*
 * When the fiscal printing option is on and the language is exactly "fr-fr", writes a blank line
 * and then a labelled count of the order's receipt lines.
 */
using System.Linq;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections.Decorators
{
    public class FiscalPreFooterSectionAppender : ISectionAppender
    {
        public void Fill(IOrderReceiptSection receiptSection)
        {
            if (!receiptSection.ConfigurationProvider.GetTerminalOption(receiptSection.TerminalAttributes, 505 /* RequiredForFiscalPrinting */))
                return;

            if (receiptSection.Language == "fr-fr")
            {
                var order = receiptSection.Order;
                // The count adds items, priced modifiers, gratuities, service charges, payments
                // with a tip, every item having any discount (counted once however many it
                // carries) and order-level discounts; three items, one with two discounts, plus
                // one order discount give 3 + 1 + 1 = 5.
                var nbLines 
                    = order.Items.Count
                      + order.Items.Sum(i => i.Modifiers.NumberOfPricedModifiers)
                      + order.Gratuities.Count
                      + order.ServiceCharges.Count
                      + order.Payments.Count(p => p.TipAmount > 0)
                      + order.Items.Where(i => i.Discounts.Count > 0)
                              .Select(i => i.Discounts)
                              .Count()
                      + order.Discounts.Count;
                receiptSection.AppendLine();
                receiptSection.WriteRcptData(
                    $"{receiptSection.IntlText.GetText(50271, receiptSection.Language)}: {nbLines}",
                    Justification.Left, 0, 1);
            }
        }
    }
}
