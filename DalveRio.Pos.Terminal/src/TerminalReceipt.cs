/*
 * Builds receipt text in a StringBuilder for a printer line that is 33 characters wide. Each
 * method appends to Receipt, and the caller reads the finished text from that property.
 * WriteRcptData clamps line feeds, cuts long text and aligns it right or center.
 * AddRowWith2ItemsLeftAndRight sets two values against the two edges of the line. WriteTable
 * splits the line width among the table's columns.
 */
using System;
using System.Linq;
using System.Text;

namespace DalveRio.Pos.Terminal
{
    public class TerminalReceipt : ITerminalReceipt
    {
        /// <summary>
        /// Caps the text plus its lead and trail line feeds in WriteRcptData.
        /// </summary>
        protected const int MAX_TEXT_LEN = 255;
        protected const int MAX_TENDER_DATA_LINE = 100;
        protected const int MAX_SEAT_QTY = 25;
        protected const int MAX_ITEM_DATA_LINE = 1000;
        /// <summary>
        /// The alignment formats below hard-code 33, so they must change with this value.
        /// </summary>
        protected const int PRT_LINE_WIDTH = 33;

        protected const int RCPT_FULL_NO_SEATS = 1;
        protected const int RCPT_FULL_WITH_SEATS = 2;
        protected const int RCPT_SEPARATE_BY_SEAT = 3;

        protected const int NLS_lengthOneFourth = 7;    // 1/4 of receipt length
        protected const int NLS_lengthOneThird = 11;    // 1/3 of receipt length
        protected const int NLS_lengthOneHalf = 16;      // 1/2 of receipt length
        protected const int NLS_lengthTwoThirds = 21;   // 2/3 of receipt length
        protected const int NLS_lengthThreeFourths = 25;// 3/4 of receipt length
        protected const int NLS_lengthMaxLine = 33;     // maximum printable length of line

        public TerminalReceipt() : this(new StringBuilder())
        { }
        /// <summary>
        /// The builder may belong to the caller; every write appends to it and nothing clears it.
        /// </summary>
        public TerminalReceipt(StringBuilder receipt)
        {
            Receipt = receipt;
        }


        #region ITerminalReceipt members

        public StringBuilder Receipt { get; set; }

        /// <summary>Writes receipt data</summary>
        /// <param name="data">Receipt text</param>
        /// <param name="iJustify"><see cref="Justification"/></param>
        /// <param name="iLeadLineFeeds">Number of line feeds to add before receipt text. Default is 0. Max is 10.</param>
        /// <param name="iTrailLineFeeds">Numberof line feeds to add after receipt text. Default is 1. Max is 10.</param>
        /// <param name="iCheckStatus">Check status.</param>
        public void WriteRcptData(string data, Justification iJustify, int iLeadLineFeeds, int iTrailLineFeeds, int iCheckStatus = 0)
        {
            if (data == null) { return; }

            int i;
            int iLen = data.Length;

            if (iLeadLineFeeds > 10) { iLeadLineFeeds = 10; }
            else if (iLeadLineFeeds < 0) { iLeadLineFeeds = 0; }

            if (iTrailLineFeeds > 10) { iTrailLineFeeds = 10; }
            else if (iTrailLineFeeds < 0) { iTrailLineFeeds = 1; }

            // For example, 260 characters with 0 lead and 1 trail feed: 261 is at least 255, so
            // iLen becomes 255-0-1-1 = 253, and the text is then cut to 252 characters.
            if (iLen + iLeadLineFeeds + iTrailLineFeeds >= MAX_TEXT_LEN)
            {
                iLen = MAX_TEXT_LEN - iLeadLineFeeds - iTrailLineFeeds - 1;
            }

            for (i = 0; i < iLeadLineFeeds; i++)
            {
                Receipt.AppendLine();
            }

            if (data.Length > iLen)
            {
                // Runs only when iLen was reduced above. It keeps iLen - 1 characters, not iLen.
                data = data.Substring(0, iLen - 1);
            }
            if (iJustify == Justification.Right && iLen < PRT_LINE_WIDTH)
            {
                // The text is padded on the left to 33 columns. This applies only to text shorter
                // than 33 characters; longer text is appended as is.
                Receipt.AppendFormat("{0,33}", data);
            }
            else if (iJustify == Justification.Center && iLen <= (PRT_LINE_WIDTH - 2))
            {
                // The inner width centers the text. For example, 11 characters give a width of
                // (33+11)/2 = 22, which means 11 spaces before the text; the outer format then
                // pads on the right to a full 33 columns.
                string str = String.Format("{0," + (((PRT_LINE_WIDTH) + data.Length) / 2) + "}", data);
                Receipt.AppendFormat("{0,-33}", str);
            }
            else
            {
                // Left alignment, and text too long to align, are appended with no padding and may
                // run past 33 columns.
                Receipt.Append(data);
            }

            for (i = 0; i < iTrailLineFeeds; i++)
            {
                Receipt.AppendLine();
            }
        }

        public void AddRowWith2ItemsLeftAndRight(string left, string right, int iTrailLineFeeds)
        {
            // For example, left "Total" (5 characters) leaves a 28-character field, so the right
            // value ends at column 33. If left is longer than 33, the width is negative, and
            // composite formatting then aligns the right value to the left instead.
            int right_buffer_size = 33 - left.Length;

            Receipt.AppendFormat("{0}{1," + right_buffer_size + "}", left, right);

            for (int i = 0; i < iTrailLineFeeds; i++)
                Receipt.AppendLine();
        }

        public void AppendLine()
        {
            Receipt.AppendLine();
        }

        public void WriteTable(ReceiptTable table)
        {
            // Rounding uses banker's rounding. Four headers give 33/4 = 8.25, so columns of 8 and
            // a last column of 33-24 = 9. Two headers give 16.5, which rounds to 16, with a last
            // column of 17. Headers must be non-null and non-empty.
            int colWidth = (int) Math.Round((double) PRT_LINE_WIDTH/table.Headers.Count);
            int lastCol = table.Headers.Count - 1;
            int lastColWidth = PRT_LINE_WIDTH - (lastCol*colWidth);
         
            for (int iH = 0; iH < lastCol; iH++)
            {
                Receipt.Append(table.Headers[iH].PadLeft(colWidth));
            }

            Receipt.Append(table.Headers[lastCol].PadLeft(lastColWidth)); // last column is different width.
            Receipt.AppendLine();

            // Rows and Footers may be null and are then skipped. Each present row or footer needs
            // at least Headers.Count cells; extra cells are ignored. PadLeft never shortens, so a
            // wide cell pushes later columns to the right.
            if (table.Rows != null)
            {
                foreach (var tableRow in table.Rows)
                {
                    for (int iR = 0; iR < lastCol; iR++)
                    {
                        Receipt.Append(tableRow.RowData[iR].PadLeft(colWidth));
                    }

                    Receipt.Append(tableRow.RowData[lastCol].PadLeft(lastColWidth)); // last column is different width.
                    Receipt.AppendLine();
                }
            }

            if (table.Footers != null)
            {
                for (int iF = 0; iF < lastCol; iF++)
                {
                    Receipt.Append(table.Footers[iF].PadLeft(colWidth));
                }
                Receipt.Append(table.Footers[lastCol].PadLeft(lastColWidth)); // last column is different width.
                Receipt.AppendLine();
            }
        }
        #endregion
    }
}
