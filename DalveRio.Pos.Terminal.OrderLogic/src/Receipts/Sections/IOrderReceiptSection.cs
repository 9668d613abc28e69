/*
 * Contract shared by receipt section writers: appenders read the order, terminal, configuration,
 * localized text and language from it and write their output through its calls.
 */
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    public interface IOrderReceiptSection
    {
        ITerminalConfigurationProvider ConfigurationProvider { get; set; }
        ITerminalIntlText IntlText { get; set; }
        string Language { get; set; }
        TerminalInstanceAttributes TerminalAttributes { get; set; }
        Order Order { get; set; }

        /// <summary>
        /// The defaults write left-justified text with no leading line feeds and one trailing line
        /// feed.
        /// </summary>
        void WriteRcptData(
            string data,
            Justification iJustify = Justification.Left,
            int iLeadLineFeeds = 0,
            int iTrailLineFeeds = 1,
            int iCheckStatus = 0 /*NO_CHECK_STATUS*/);

        void AppendLine();
        void WriteTable(ReceiptTable table);
        void Generate();
    }
}
