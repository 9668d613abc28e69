/*
 * Writes one centered fiscal status line into a receipt section when terminal option 505 is on and
 * the section language is exactly "fr-fr". It writes text 9104 for an open order and text 9105 for
 * a closed one. Any other status or language gets no line.
 */
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections;
using DalveRio.Pos.Terminal.Transactions.Financial;
using log4net;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections.Decorators
{
    public class FiscalPostHeaderSectionAppender : ISectionAppender
    {
        public void Fill(IOrderReceiptSection receiptSection)
        {
            if (!receiptSection.ConfigurationProvider.GetTerminalOption(receiptSection.TerminalAttributes, 505))
                return;

            // The comparison is ordinal and case-sensitive, so "fr-FR" gets no line.
            if (receiptSection.Language == "fr-fr")
            {
                if (receiptSection.Order.Status == OrderStatus.Open)
                    receiptSection.WriteRcptData(
                        receiptSection.IntlText.GetText(9104, receiptSection.Language),
                        Justification.Center);
                else if (receiptSection.Order.Status == OrderStatus.Closed)
                    receiptSection.WriteRcptData(
                        receiptSection.IntlText.GetText(9105, receiptSection.Language),
                        Justification.Center);
            }
        }
    }
}
