using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Collections.ObjectModel;

namespace DalveRio.Pos.Utilities.BarcodeLib
{
    /// <summary>
    /// The LabelSet class represents a set of labels printed on a special label sheet stock.
    /// </summary>
    public class LabelSet : PrintDocument
    {
        /// <summary>
        /// Labels print in the order added; NextLabel indexes this collection across all pages.
        /// </summary>
        Collection<ItemLabel> Labels = new Collection<ItemLabel>();

        public Font LabelFont;
        /// <summary>
        /// Overloaded constructor that takes no arguments. This method calls the overloaded constructor that takes 1 argument.
        /// </summary>
        public LabelSet() : this(LabelKind.L8160)
        {
        }

        /// <summary>
        /// Overloaded constructor that takes the type of label sheet stock on which to print as an input argument. The method sets up the LabelFont for text, and generates LabelSheetSettings in the lssLabelSheetSettings field. It also sets the DefaultPageSettings property insherited from PrintDocument.
        /// </summary>
        /// <param name="lkLabelKind">
        /// The type of label sheet stock.
        /// </param>
        public LabelSet(LabelKind lkLabelKind)
        {
            LabelFont = new Font("Arial", 9);
            lssLabelSheetSettings = new LabelSheetSettings(lkLabelKind);
            this.DefaultPageSettings = (PageSettings)lssLabelSheetSettings;
        }

        /// <summary>
        /// Overloaded constructor that takes SKU csv file as an input argument. This method calls the overloaded constructor that takes 2 arguments.
        /// </summary>
        /// <param name="strFilePath">
        /// The path of the SKU file.
        /// </param>
        public LabelSet(string strFilePath) : this(strFilePath, LabelKind.L7163)
        {
        }

        /// <summary>
        /// Overloaded constructor that takes the SKU file and the type of label sheet stock on which to print as input arguments. The method sets up the LabelFont for text, and it generates LabelSheetSettings and sets up the SKU label information by  calling the ReadCSVLabels method.
        /// </summary>
        /// <param name="strFilePath">
        /// The path of the SKU file.
        /// </param>
        /// <param name="lkLabelKind">
        /// The type of label sheet stock.
        /// </param>
        public LabelSet(string strFilePath, LabelKind lkLabelKind)
        {
            LabelFont = new Font("Arial", 9);
            lssLabelSheetSettings = new LabelSheetSettings(lkLabelKind);
            this.DefaultPageSettings = (PageSettings)lssLabelSheetSettings;
            // The file is read inside the constructor, so a missing file or a short line throws
            // from the constructor.
            ReadCSVLabels(strFilePath);
          
            
        }

        /// <summary>
        /// Reads the SKU csv file, skipping the header line. For each line a label is created from the 3rd to the 11th column and added to the Labels list.
        /// </summary>
        /// <param name="strFilePath">
        /// The path of the SKU file.
        /// </param>
        private void ReadCSVLabels(string strFilePath)
        {
            var fs = new FileStream(strFilePath, FileMode.Open);
            StreamReader sr;
            // ISO-8859-1 maps each byte to one character, so no byte of the export is rejected
            // while decoding.
            Encoding enc = Encoding.GetEncoding("iso-8859-1");

            sr = new StreamReader(fs, enc);
            // The first line is the header and is discarded.
            string strHeader = sr.ReadLine();
            while (!sr.EndOfStream)
            {
                string strLine = sr.ReadLine();
                // Each line needs at least 11 comma-separated fields, or an
                // IndexOutOfRangeException is thrown. Columns 0 and 1 are not used.
                string[] itemFields = strLine.Split(new[] { ',' });
                ItemLabel NewLabel = new ItemLabel();

                NewLabel.AddTextLine(itemFields[2] + " " + itemFields[3] + " " + itemFields[4]);
                NewLabel.AddTextLine(itemFields[5]);
                NewLabel.AddTextLine(itemFields[6]);
                NewLabel.AddTextLine(itemFields[7]);
                NewLabel.AddTextLine(itemFields[8]);
                NewLabel.AddTextLine(itemFields[9]);
                NewLabel.AddTextLine(itemFields[10]);

                this.AddLabel(NewLabel);
            }
            sr.Close();
            fs.Close();

        }

        /// <summary>
        /// Method to add a new label to the LabelSet
        /// </summary>
        /// <param name="NewLabel">
        /// A new label
        /// </param>
        public void AddLabel(ItemLabel NewLabel)
        {
            Labels.Add(NewLabel);
        }

        /// <summary>
        /// Method to get all labels
        /// </summary>
        /// <returns>
        /// Returns all labels in the Labels list
        /// </returns>
        public Collection<ItemLabel> GetLabels()
        {
            return Labels;
        }
        private LabelSheetSettings lssLabelSheetSettings;
        /// <summary>
        /// Printing state, reset in OnBeginPrint and advanced across successive OnPrintPage calls.
        /// </summary>
        private int NextLabel;
        private int NextPage;
        private int LastPage;
        
        /// <summary>
        /// Get the label sheet settings
        /// </summary>
        public LabelSheetSettings GetLabelSheetSettings
        {
            get
            {
                return lssLabelSheetSettings;
            }
        }

        /// <summary>
        /// Set the label sheet settings
        /// </summary>
        public LabelSheetSettings SetLabelSheetSettings
        {
            set
            {
                // Only this field changes; DefaultPageSettings keeps the value set in the
                // constructor.
                lssLabelSheetSettings = value;            
            }
        }

        /// <summary>
        /// This method is called when OnPrint method is called. The method sets the starting page number from PrinterSettings or 1 and the end page number from PrinterSettings. It also sets the starting label based on NextPage and LabelsPerSheet properties of LabelSheetSettings
        /// </summary>
        /// <param name="e">
        /// These are the PrintEventArgs class obtained from inheritance
        /// </param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            
            base.OnBeginPrint(e);
            base.OnBeginPrint(e);
            // FromPage is 0 when no range is chosen, so it is raised to 1.
            NextPage = PrinterSettings.FromPage;
            NextPage = NextPage < 1 ? 1 : NextPage;
            // ToPage 0 means no upper limit; see HasMorePages below.
            LastPage = PrinterSettings.ToPage;
            // Skips the labels of earlier pages, e.g. 30 labels per sheet and FromPage 3 start at
            // label 60.
            NextLabel = (NextPage - 1) * lssLabelSheetSettings.LabelsPerSheet;
        }

        /// <summary>
        /// This method prints the labels on the label sheet stock using the Graphics class.
        /// </summary>
        /// <param name="e">
        /// These are the PrintPageEventArgs class obtained from inheritance
        /// </param>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            
            base.OnPrintPage(e);
            
            float xPos = 0;
            float yPos = 0;
            float labelWidth = 0;
            float labelHeight = 0;
           
            int totalLabelCount = Labels.Count;
            // The drawable area excludes the label margins, e.g. width 263 less margins 10 and 10
            // gives 243.
            labelWidth = lssLabelSheetSettings.LabelWidth - (lssLabelSheetSettings.LabelMargins.Left + lssLabelSheetSettings.LabelMargins.Right);
            labelHeight = lssLabelSheetSettings.LabelHeight - (lssLabelSheetSettings.LabelMargins.Top + lssLabelSheetSettings.LabelMargins.Bottom);
            for (int iRow = 0; iRow < lssLabelSheetSettings.LabelRows; iRow++)
            {
                for (int iColumn = 0; iColumn < lssLabelSheetSettings.LabelColumns; iColumn++)
                {
                    // Cells after the last label stay blank, while the loop still visits every row
                    // and column.
                    if (NextLabel < totalLabelCount)
                    {
                        ItemLabel lblCurrent = Labels[NextLabel];

                        xPos = lssLabelSheetSettings.Margins.Left;
                        yPos = lssLabelSheetSettings.Margins.Top;
                        // Each column steps by label width plus spacing; the label margin only
                        // shifts the origin and is not part of the step.
                        xPos = xPos + (iColumn * (lssLabelSheetSettings.LabelWidth + 
                            lssLabelSheetSettings.LabelColumnSpacing)) + lssLabelSheetSettings.LabelMargins.Left;
                        yPos = yPos + (iRow * (lssLabelSheetSettings.LabelHeight + 
                            lssLabelSheetSettings.LabelRowSpacing)) + lssLabelSheetSettings.LabelMargins.Top;

                        RectangleF rctLabel = new RectangleF(new PointF(xPos,yPos),new SizeF(labelWidth, labelHeight));
                        lblCurrent.DrawLabel(e.Graphics, LabelFont, Brushes.Black, rctLabel);


                        // Offset below the inner top edge of the label, in page units.
                        int iBarcodeTop = 25;

                        Barcode objBarcode = new Barcode();
                        objBarcode.Width = lssLabelSheetSettings.LabelWidth;
                        objBarcode.BarWidth = 1;
                        // e.g. a label height of 100 gives a barcode 65 high, whose top sits 25
                        // below the label's inner top.
                        objBarcode.Height = lssLabelSheetSettings.LabelHeight - 35; //height is in relation to width
                        objBarcode.EncodedType = TYPE.CODE93;
                        objBarcode.IncludeLabel = true;
                        objBarcode.RawData = lblCurrent.BarCodeText;
                        objBarcode.Alignment = AlignmentPositions.CENTER;
                        Image imgBarcode = objBarcode.Encode(TYPE.CODE93, objBarcode.RawData.Trim(), Color.Black, Color.White, objBarcode.Width, objBarcode.Height);

                        SizeF sizeBarcode = new SizeF(objBarcode.Width, objBarcode.Height);
                        RectangleF rctfBarCode = new RectangleF(new PointF(xPos, yPos + iBarcodeTop), sizeBarcode);
                        e.Graphics.DrawImage(imgBarcode, rctfBarCode);

                        // Advances only for drawn labels, so the next page continues where this
                        // one stopped.
                        NextLabel++;
                    }
                }
            }

            NextPage++;
            // With no ToPage, printing ends when the labels run out. Otherwise it stops after
            // ToPage even if labels remain, and pages before ToPage are still produced after the
            // labels run out.
            e.HasMorePages = LastPage == 0 ? 
                NextLabel < Labels.Count : NextPage <= LastPage;
        }
    }
}
