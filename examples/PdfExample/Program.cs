/*
 * Builds a one-page PDF with four annotations and a text stamp and saves it to the path in the
 * first argument, or to example.pdf. It then reopens the saved file and prints its page count and
 * the first page's annotation count.
 */
using System;
using pdftron.PDF;
using pdftron.PDF.Annots;
using pdftron.SDF;

namespace PdfExample
{
    /// <summary>
    /// Creates a one-page document, marks it up (a square with a popup note, an arrow and a
    /// highlight), stamps it and saves it. Usage: PdfExample [output.pdf]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "example.pdf";
            using (var doc = new PDFDoc())
            {
                // 612 by 792 points is a US Letter page at 72 points per inch.
                Page page = doc.PageCreate(new Rect(0, 0, 612, 792));
                doc.PagePushBack(page);

                Square square = Square.Create(doc, new Rect(72, 600, 272, 700));
                square.SetColor(new ColorPt(0, 0, 1));
                square.SetContents("Table 12 paid");
                Popup popup = Popup.Create(doc, new Rect(290, 600, 490, 700));
                // SetParent ties the popup to the square and SetPopup ties the square to the
                // popup, so each refers to the other.
                popup.SetParent(square);
                square.SetPopup(popup);

                Line arrow = Line.Create(doc, new Rect(72, 500, 272, 580));
                arrow.SetEndStyle(Line.EndingStyle.e_OpenArrow);
                arrow.SetColor(new ColorPt(1, 0, 0));

                Highlight mark = Highlight.Create(doc, new Rect(72, 450, 272, 470));
                mark.SetColor(new ColorPt(1, 1, 0));

                // The popup is in this list too, so it is added to the page as an annotation of
                // its own; each appearance is regenerated before it is added.
                foreach (Annot a in new Annot[] { square, popup, arrow, mark })
                {
                    a.RefreshAppearance();
                    page.AnnotPushBack(a);
                }

                var stamper = new Stamper(Stamper.SizeType.e_font_size, 36, 36);
                stamper.SetAlignment(Stamper.HorizontalAlignment.e_horizontal_center, Stamper.VerticalAlignment.e_vertical_top);
                stamper.SetFontColor(new ColorPt(0.5, 0.5, 0.5));
                stamper.StampText(doc, "RECEIPT", new PageSet(1));

                doc.Save(path, SDFDoc.SaveOptions.e_remove_unused);
            }

            using (var doc = new PDFDoc(path))
                Console.WriteLine("{0}: {1} page(s), {2} annotation(s)", path, doc.GetPageCount(), doc.GetPage(1).GetNumAnnots());
            return 0;
        }
    }
}
