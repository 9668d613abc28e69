/*
 * Checks that a label set read from a CSV builds each label's barcode text from the SKU,
 * description and size columns and fits 30 labels on a sheet. It also checks that 31 rows spread
 * over two printed pages and that a dark barcode is drawn on the first label. SheetPages
 * subclasses LabelSet so the test can call OnBeginPrint once and then OnPrintPage once per bitmap
 * until the sheet reports no more pages.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DalveRio.Pos.Utilities.BarcodeLib;
using Xunit;

namespace DalveRio.Tests.Utilities
{
    public class LabelSheetTests
    {
        /// <summary>
        /// Runs the sheet's own page loop onto bitmaps, as a print controller does: Mono only prints
        /// (even to a preview) when a CUPS printer is installed.
        /// </summary>
        private class SheetPages : LabelSet
        {
            public SheetPages(string csvPath) : base(csvPath, LabelKind.L5160)
            {
            }

            public List<Bitmap> Render()
            {
                var pages = new List<Bitmap>();
                // Runs once before any page is drawn, as a print document does before its first
                // page.
                OnBeginPrint(new PrintEventArgs());
                PrintPageEventArgs page;
                // The loop ends when the sheet reports no more pages or after 10 pages, so a sheet
                // that never reports its last page cannot loop forever.
                do
                {
                    var bitmap = new Bitmap(850, 1100);
                    using (var graphics = Graphics.FromImage(bitmap))
                    {
                        graphics.PageUnit = GraphicsUnit.Display;
                        // Both the margin bounds and the page bounds cover the whole 850 by 1100
                        // bitmap, so the sheet's own margin settings decide where labels fall.
                        page = new PrintPageEventArgs(graphics, new Rectangle(0, 0, 850, 1100), new Rectangle(0, 0, 850, 1100), DefaultPageSettings);
                        OnPrintPage(page);
                    }

                    pages.Add(bitmap);
                } while (page.HasMorePages && pages.Count < 10);

                return pages;
            }
        }

        [Fact]
        public void SkuLabelsPrintWithCode93BarcodesOnSheets()
        {
            var csv = Path.GetTempFileName();
            // The header row comes first; the SKU, description and size are the third, fourth and
            // fifth columns.
            var lines = new List<string> { "a,b,sku,desc,size,price,c1,c2,c3,c4,c5" };
            // With 30 labels per sheet, 31 rows leave one label for a second page, which is why
            // two pages are expected.
            for (var i = 0; i < 31; i++)
                lines.Add($"x,y,ITEM{i:D3},SHIRT,XL,9.99,,,,,");
            File.WriteAllLines(csv, lines);

            var sheet = new SheetPages(csv);
            // The barcode text joins SKU, description and size with spaces and leaves out the
            // price.
            Assert.Equal("ITEM000 SHIRT XL", sheet.GetLabels()[0].BarCodeText);
            Assert.Equal(30, sheet.GetLabelSheetSettings.LabelsPerSheet);

            var pages = sheet.Render();
            Assert.Equal(2, pages.Count);
            // The first label's barcode is drawn black 25 units below the label's inner top.
            var settings = sheet.GetLabelSheetSettings;
            // The barcode's top is the sheet margin plus the label's inner margin plus 25; pixels
            // are sampled 20 rows below that.
            var top = settings.Margins.Top + settings.LabelMargins.Top + 25;
            var left = settings.Margins.Left + settings.LabelMargins.Left;
            var dark = 0;
            for (var x = left; x < left + settings.LabelWidth; x++)
                if (pages[0].GetPixel(x, top + 20).GetBrightness() < 0.5f) dark++;
            // More than 20 dark pixels across one label width show that bars were drawn.
            Assert.True(dark > 20, $"{dark} dark pixels across the barcode");
        }
    }
}
