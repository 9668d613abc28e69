/*
 * Receipt output calls: justified text with leading and trailing line feeds, left/right pairs,
 * blank lines and tables; iCheckStatus defaults to 0.
 */
namespace DalveRio.Pos.Terminal
{
    public interface ITerminalReceipt
    {
        void WriteRcptData(string data, Justification iJustify, int iLeadLineFeeds, int iTrailLineFeeds, int iCheckStatus = 0);
        void AddRowWith2ItemsLeftAndRight(string left, string right, int iTrailLineFeeds);
        void AppendLine();
        void WriteTable(ReceiptTable table);
    }
}
