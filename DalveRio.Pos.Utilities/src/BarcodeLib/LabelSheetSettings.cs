namespace DalveRio.Pos.Utilities.BarcodeLib
{
    using System;
    using System.Drawing.Printing;

    /// <summary>
    /// Page and label geometry of a label sheet stock, in hundredths of an inch; the labels are
    /// centred on the page. Converts to the <see cref="PageSettings"/> a print document uses.
    /// </summary>
    public class LabelSheetSettings
    {
        public LabelSheetSettings(LabelKind labelKind)
        {
            // columns, rows, label width and height in mm of the A4 stocks (L and J pairs share one size).
            int[][] a4 =
            {
                new[] { 3, 8, 635, 339 }, new[] { 3, 7, 635, 381 }, new[] { 3, 6, 635, 466 }, new[] { 2, 8, 991, 339 },
                new[] { 2, 7, 991, 381 }, new[] { 3, 4, 635, 720 }, new[] { 2, 4, 991, 677 }, new[] { 2, 3, 991, 931 },
                new[] { 1, 1, 1996, 2891 }, new[] { 1, 2, 1996, 1435 }, new[] { 2, 2, 991, 1390 }, new[] { 2, 5, 991, 570 }
            };
            bool letter = labelKind == LabelKind.L5160 || labelKind == LabelKind.L8160;
            Func<int, int> tenthMm = v => (int)Math.Round(v / 2.54);
            int[] size = letter ? null : a4[(int)labelKind / 2];
            PaperSize = letter ? new PaperSize("Letter", 850, 1100) : new PaperSize("A4", 827, 1169);
            LabelColumns = letter ? 3 : size[0];
            LabelRows = letter ? 10 : size[1];
            LabelWidth = letter ? 263 : tenthMm(size[2]);
            LabelHeight = letter ? 100 : tenthMm(size[3]);
            LabelColumnSpacing = letter ? 12 : LabelColumns > 1 ? 10 : 0;
            LabelRowSpacing = 0;
            LabelMargins = new Margins(10, 10, 10, 10);
            int left = (PaperSize.Width - LabelColumns * LabelWidth - (LabelColumns - 1) * LabelColumnSpacing) / 2;
            int top = (PaperSize.Height - LabelRows * LabelHeight - (LabelRows - 1) * LabelRowSpacing) / 2;
            Margins = new Margins(left, left, top, top);
        }

        public PaperSize PaperSize { get; set; }

        /// <summary>
        /// Page margins up to the first label.
        /// </summary>
        public Margins Margins { get; set; }

        public int LabelColumns { get; set; }

        public int LabelRows { get; set; }

        public int LabelsPerSheet => LabelColumns * LabelRows;

        public int LabelWidth { get; set; }

        public int LabelHeight { get; set; }

        public int LabelColumnSpacing { get; set; }

        public int LabelRowSpacing { get; set; }

        /// <summary>
        /// Space kept free inside each label.
        /// </summary>
        public Margins LabelMargins { get; set; }

        public static explicit operator PageSettings(LabelSheetSettings settings)
        {
            return new PageSettings { PaperSize = settings.PaperSize, Margins = settings.Margins };
        }
    }
}
