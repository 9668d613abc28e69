/*
 * A receipt table in which each header, row and footer list holds one string per column, in the
 * order that TerminalReceipt.WriteTable prints them.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal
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
