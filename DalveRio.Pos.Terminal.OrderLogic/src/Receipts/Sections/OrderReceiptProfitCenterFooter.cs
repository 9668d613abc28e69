/*
 * Writes the order's profit center footer: a blank line to separate it from the preceding section,
 * then FooterLine1 through FooterLine5 of the order's profit center, each centered, in that order.
 */
using System.Text;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    public class OrderReceiptProfitCenterFooter : OrderReceiptSection
    {
        public OrderReceiptProfitCenterFooter(Order order, StringBuilder receipt, Configuration.ITerminalConfigurationProvider configurationProvider, Configuration.ITerminalIntlText intlText, TerminalInstanceAttributes terminalAttributes) 
            : base(order, receipt, configurationProvider, intlText, terminalAttributes)
        {
        }

        public override void Generate()
        {
            Receipt.AppendLine();

            // Each line is passed to WriteRcptData as is, with no check here for empty footer
            // text.
            WriteRcptData(Order.ProfitCenter.FooterLine1, Justification.Center);
            WriteRcptData(Order.ProfitCenter.FooterLine2, Justification.Center);
            WriteRcptData(Order.ProfitCenter.FooterLine3, Justification.Center);
            WriteRcptData(Order.ProfitCenter.FooterLine4, Justification.Center);
            WriteRcptData(Order.ProfitCenter.FooterLine5, Justification.Center);
        }
    }
}
