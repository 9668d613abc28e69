/*
 * Writes the top block of an order receipt into the shared buffer, through the WriteRcptData and
 * row helpers of its base section. The block holds a quick-pay banner for closed orders, five
 * profit-center header lines, the open date and time, the order and table line, an optional bar
 * code and the server with its covers. It then adds the workstation and, for closed orders, the
 * terminal info and document numbers, and ends with an optional large order number and a section
 * break. Each line is appended in the order written, so moving a call moves the printed line. A
 * null text prints nothing, while an empty one still prints a padded blank line.
 */
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections.Decorators;
using DalveRio.Pos.Terminal.Transactions.Financial;
using System.Linq;
using System.Text;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    public class OrderReceiptHeader : OrderReceiptSection
    {
        private readonly int _seatIndex;

        public OrderReceiptHeader(Order order, StringBuilder receipt, ITerminalConfigurationProvider configurationProvider, ITerminalIntlText intlText, TerminalInstanceAttributes terminalAttributes)
            : base(order, receipt, configurationProvider, intlText, terminalAttributes)
        {
            _seatIndex = 0;
        }

        public override void Generate()
        {
            // Closed portion for quick pay
            if (Order.Status == OrderStatus.Closed && ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.OrderReceiptSupportQuickPayTerminal))
            {
                // The lookup may return null, so the banner prints only when the closing terminal
                // is found and marked as quick pay.
                var quickPayTerminal = ConfigurationProvider.GetTerminalById(TerminalAttributes, Order.ClosedTerminalId);
                if (quickPayTerminal != null && quickPayTerminal.IsQuickPayTerminal)
                    WriteRcptData(string.Format("{0}", IntlText.GetText(IntlTextValue.ORDER_RCPT_QUICK_PAY_RECEIPT, Language)), Justification.Center, 0, 1);
            }

            // The Profit Center section is table driven, create the sections
            WriteRcptData(Order.ProfitCenter.HeaderLine1, Justification.Center, 0, 1);
            // A header line that is null adds nothing, while an empty one becomes a blank
            // 33-column line because WriteRcptData pads it.
            WriteRcptData(Order.ProfitCenter.HeaderLine2, Justification.Center, 0, 1);
            WriteRcptData(Order.ProfitCenter.HeaderLine3, Justification.Center, 0, 1);
            WriteRcptData(Order.ProfitCenter.HeaderLine4, Justification.Center, 0, 1);
            WriteRcptData(Order.ProfitCenter.HeaderLine5, Justification.Center, 0, 1);

            string server = null;
            // A team number replaces the server name only when TeamId is positive and the
            // employee-id option is off.
            var showTeam = Order.TeamId > 0 && !ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TerminalShowEmployeeId);
            if (showTeam)
                server = string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_TEAM, Language), Order.TeamId);
            else
            {
                // When Server is null or empty, the fallback reads Servers[0], so the order then
                // needs at least one server entry or the indexer throws.
                server = Order.Server;

                // Go old school if the server is missing
                if (string.IsNullOrEmpty(server))
                    server = string.Format("Server: {0}", Order.Servers[0].Id);
            }

            // When true, the table is printed bare on its own line after a line feed. When false,
            // it is printed with its label directly after the order number.
            var swapServerNameColumn = false;
            string table = Order.Table;
            // This option only decides whether the table is printed bare before the server or
            // with its label on the order number line.
            if (ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.OrderReceiptShowTableBeforeServer))
            {
                swapServerNameColumn = true;
                table = Order.Table;
            }
            else
            {
                swapServerNameColumn = false;
            }

            // Date is left and time is right on one 33-column row, ended by one line feed.
            AddOpenDateTimeRow(Order);
            WriteRcptData(IntlText.GetText(IntlTextValue.ORDER_RCPT_ORDER_SECTION_BREAK, Language), Justification.Center, 0, 1);
            if (!string.IsNullOrEmpty(Order.ProfitCenter.Name))
                WriteRcptData(Order.ProfitCenter.Name, Justification.Center, 0, 1);

            //swap server and table if in quick service mode
            var orderLabel = IntlText.GetText(IntlTextValue.ORDER_RCPT_ORDER_NO, Language);

            var line = string.Format("{0} {1}", orderLabel, Order.OrderNumber);
            // No trailing line feed here, so the table text that follows lands on the same printed
            // line as the order number.
            WriteRcptData(line, Justification.Left, 0, 0);

            if (!string.IsNullOrEmpty(table))
            {
                if (swapServerNameColumn)
                    line = table;
                else
                    line = string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_TABLE, Language), table);
            }
            else
                line = string.Empty;
            // With an empty table, the empty text still gets its line feed, which ends the order
            // number line. With the swap flag set, one lead feed comes first.
            WriteRcptData(line, Justification.Left, swapServerNameColumn ? 1 : 0, 1);

            var printBarCode = false;
            // Bar codes depend on the status and its matching option, so an order that is neither
            // open nor closed never gets one.
            if (Order.Status == OrderStatus.Open && ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.OrderReceiptPrintBarCodeOrderOpen))
                printBarCode = true;
            else if (Order.Status == OrderStatus.Closed && ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.OrderReceiptPrintBarCodeOrderClose))
                printBarCode = true;
            // PrintBarCode adds no line feed, so the next text written follows the marker directly
            // in the buffer.
            if (printBarCode)
                PrintBarCode(Order);

            // An associated order prints only when its number is positive and differs from this
            // order's number.
            if (Order.AssociatedOrderNumber > 0 && Order.AssociatedOrderNumber != Order.OrderNumber)
            {
                line = string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_ASSOCIATED_ORDER, Language), Order.AssociatedOrderNumber);
                WriteRcptData(line, Justification.Left, 0, 1);
            }

            var tableData = IntlText.GetText(IntlTextValue.ORDER_RCPT_SERVER, Language);

            line = string.Format("{0} {1}", tableData, server);
            // Written without a line feed so the cover count can share this line.
            WriteRcptData(line, Justification.Left, 0, 0);

            //our receipt line needs to be blank if we don't want to display cover count
            if (Order.CoverCount != 0)
            {
                var messagelength = line.Length;
                // The covers text is right-aligned so the whole line ends at column 33. For
                // example, a 20-character server line gives a pad of 13, and "Covers 4" fills the
                // last 8 of those. A server line longer than 33 gives a negative width, which
                // left-aligns the covers right after it.
                var newPadLenth = 33 - messagelength;

                line = string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_COVERS, Language), Order.CoverCount);

                Receipt.AppendFormat("{0}{1," + newPadLenth + "}", "", line);
                Receipt.AppendLine();
            }
            else
            {
                // With no covers, a single space and a line feed close the server line.
                line = " ";
                WriteRcptData(line, Justification.Left, 0, 1);
            }
            line = string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_WORKSTATION, Language), Order.OpenTerminalId);
            WriteRcptData(line, Justification.Left, 0, 1);

            if (Order.Status == OrderStatus.Closed)
            {
                // The closing terminal's ReceiptInfo prints only when the lookup finds that
                // terminal.
                var posTerminal = ConfigurationProvider.GetTerminalById(TerminalAttributes, Order.ClosedTerminalId);
                if (posTerminal != null)
                    WriteRcptData(posTerminal.ReceiptInfo, Justification.Left, 0, 1);
                if (!string.IsNullOrEmpty(Order.AccountsReceivableNumber))
                    WriteRcptData(string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_ACCOUNTS_RECEIVABLE_NO, Language), Order.AccountsReceivableNumber), Justification.Left, 0, 1);

                if (!string.IsNullOrEmpty(Order.TaxInvoiceNumber))
                    WriteRcptData(string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_TAX_INVOICE_NO, Language), Order.TaxInvoiceNumber), Justification.Left, 0, 1);

                if (!string.IsNullOrEmpty(Order.OrderReceiptNumber))
                    WriteRcptData(string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_RECEIPT_NO, Language), Order.OrderReceiptNumber), Justification.Left, 0, 1);

                // The check needs the multi-language option, a language equal to exactly "fr-fr"
                // with case counted, and a receipt number of "NIL". In that case the
                // receipt-number line above has also printed, because "NIL" is not empty.
                if(ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TerminalUseMultipleReceiptLanguages) && TerminalAttributes.CurrentEmployeeLanguage == "fr-fr" && Order.OrderReceiptNumber=="NIL")
                {
                    WriteRcptData(string.Format("{0} {1}", IntlText.GetText(IntlTextValue.ORDER_RCPT_SCM_NO, Language), Order.OrderReceiptNumber), Justification.Left, 0, 1);
                }
            }

            if (!string.IsNullOrEmpty(Order.ProfitCenter.Description))
                WriteRcptData(Order.ProfitCenter.Description, Justification.Left, 0, 1);


            // If the setting is on, print the order number in large print (prevents a fiscal requirement from
            // seeing small print on a pre-check).
            if (ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.OrdLargePrnOrdN))
            {
                // Printed with one lead line feed and centred. WriteRcptData centres only text of
                // 31 characters or fewer and appends longer text unpadded.
                line = string.Format("**  {0} {1}  **", IntlText.GetText(IntlTextValue.ORDER_RCPT_ORDER_TEXT_FOR_BIG_PRINT, Language), Order.OrderNumber);
                WriteRcptData(line, Justification.Center, 1, 1);
            }


            // The closing break marks the end of the header block before the menu items follow.
            WriteRcptData(IntlText.GetText(IntlTextValue.ORDER_RCPT_ORDER_SECTION_BREAK, Language), Justification.Center, 0, 1);
        }
    }
}
