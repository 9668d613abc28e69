/*
 * Input for WriteTable, where the header count sets the columns and each row and the optional
 * footer supply one cell per header.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    public class ReceiptTable
    {
        public List<string> Headers { get; set; }
        public List<TableRow> Rows { get; set; }
        public List<string> Footers { get; set; }

        public class TableRow
        {
            public List<string> RowData { get; set; }
        }
    }
}
