/*
 * Implements ISectionAppender with an empty Fill, so appending it adds no lines to the receipt
 * section.
 */
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections;
using log4net;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections.Decorators
{
    public class FiscalPreHeaderSectionAppender : ISectionAppender
    {
        public void Fill(IOrderReceiptSection receiptSection)
        {
        }
    }
}
