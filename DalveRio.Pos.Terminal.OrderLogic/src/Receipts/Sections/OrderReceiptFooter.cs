using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using System.Text;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    /// <summary>
    /// Prints the closing terminal, cashier and close time between two section breaks, and only for
    /// closed orders; the calculator argument is accepted but not kept.
    /// </summary>
    public class OrderReceiptFooter : OrderReceiptSection
    {
        public OrderReceiptFooter(Order order, StringBuilder receipt, ITerminalConfigurationProvider configurationProvider, ITerminalIntlText intlText, TerminalInstanceAttributes terminalAttributes, OrderCalculator orderCalculator)
            : base(order, receipt, configurationProvider, intlText, terminalAttributes)
        {
        }

        /// <summary>
        /// Generates the remainder of the receipt (as per the order of sections faithfully ported from the
        /// original order receipt generation code. The boundaries of the sections may not be perfect but it
        /// serves a good purpose for the time being.
        /// </summary>
        public override void Generate()
        {
            /* Close receipt */
            if (Order.Status == OrderStatus.Closed)
            {
                // Starts a fresh line so the break is not joined to whatever the previous section
                // left unfinished.
                Receipt.AppendLine();
                WriteRcptData(IntlText.GetText(IntlTextValue.ORDER_RCPT_ORDER_SECTION_BREAK, Language), Justification.Center, 0, 1);
                // Fills a 33 column row with terminal and cashier on the left and close date and
                // time on the right, for example "T4 C12" against the date and time.
                AddRowWith2ItemsLeftAndRight(string.Format("T{0} C{1}", Order.ClosedTerminalId, Order.CashierId),
                                             string.Format("{0} {1:HH:mm}", Order.ClosedDateTime.ToShortDateString(), Order.ClosedDateTime), 1);

                WriteRcptData(IntlText.GetText(IntlTextValue.ORDER_RCPT_ORDER_SECTION_BREAK, Language), Justification.Center, 0, 1);
            }
        }
    }
}
