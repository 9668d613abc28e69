/*
 * Checks smaller pdftron rules: rectangle intersection, resizing a line annotation, reading
 * annotation flags and dates, and flattening annotations into page content.
 */
using pdftron.PDF;
using pdftron.PDF.Annots;
using pdftron.SDF;
using Xunit;
using Rect = pdftron.PDF.Rect;

namespace DalveRio.Tests.Pdf
{
    [Collection("Pdf")]
    public class PdfRuleTests
    {
        [Fact]
        public void RectanglesIntersectOnlyWhenTheyOverlap()
        {
            var r = new Rect();
            // The second rect, given as (15, 12, 5, 5), is normalized to [5 5 15 12], so the
            // overlap is [5 5 10 10].
            Assert.True(r.IntersectRect(new Rect(0, 0, 10, 10), new Rect(15, 12, 5, 5)));
            Assert.Equal(new[] { 5.0, 5, 10, 10 }, new[] { r.x1, r.y1, r.x2, r.y2 });
            // One box ends at 10 and the other starts at 11, so they do not overlap. r is left
            // with zero width.
            Assert.False(r.IntersectRect(new Rect(0, 0, 10, 10), new Rect(11, 0, 20, 10)));
            Assert.Equal(0, r.Width());
        }

        [Fact]
        public void ResizeMovesAndScalesTheGeometryAndFlagsAndDatesAreRead()
        {
            using (var doc = new PDFDoc())
            {
                Line line = Line.Create(doc, new Rect(0, 10, 10, 0));
                // The box grows from 10 × 10 to 20 × 40, so x scales by 2 and y by 4. The asserted
                // endpoints match the corners (0, 10) and (10, 0) mapped to (100, 140) and (120,
                // 100).
                line.Resize(new Rect(100, 100, 120, 140));
                Obj l = line.GetSDFObj().FindObj("L");
                Assert.Equal(new[] { 100.0, 140, 120, 100 }, new[] { l.GetAt(0).GetNumber(), l.GetAt(1).GetNumber(), l.GetAt(2).GetNumber(), l.GetAt(3).GetNumber() });
                Assert.Equal(40, line.GetRect().Height());

                // F is a bit field. 2 sets only the hidden bit, so the print bit (4) reads false.
                line.GetSDFObj().PutNumber("F", 2);
                Assert.True(line.GetFlag(Annot.Flag.e_hidden));
                Assert.False(line.GetFlag(Annot.Flag.e_print));

                // A PDF date string: year through second, then '+' and the 05'30 offset, read into
                // separate fields.
                line.GetSDFObj().PutText("M", "D:20240131235958+05'30");
                Date d = line.GetDate();
                Assert.Equal(new[] { 2024, 1, 31, 23, 59, 58, '+', 5, 30 }, new int[] { d.year, d.month, d.day, d.hour, d.minute, d.second, d.UT, d.UT_hour, d.UT_minutes });
            }
        }

        [Fact]
        public void FlatteningDrawsAppearancesIntoThePageAndDropsTheAnnotations()
        {
            using (var doc = new PDFDoc())
            {
                Page page = doc.PageCreate();
                doc.PagePushBack(page);
                Square square = Square.Create(doc, new Rect(5, 10, 45, 50));
                square.RefreshAppearance();
                // The rect is moved after the appearance was built for [5 10 45 50].
                square.SetRect(new Rect(295, 310, 335, 350));
                page.AnnotPushBack(square);
                page.AnnotPushBack(Popup.Create(doc, new Rect(60, 10, 90, 50)));
                // Both annotations go, the popup with them. The page's first element becomes the
                // square's appearance, drawn as a form.
                doc.FlattenAnnotations();
                Assert.Equal(0, page.GetNumAnnots());
                var reader = new ElementReader();
                reader.Begin(page);
                Element form = reader.Next();
                Assert.Equal(Element.Type.e_form, form.GetType());
                Assert.Equal(square.GetAppearance(), form.GetXObject());
                // The appearance's BBox [5 10 45 50] lands on the moved Rect [295 310 335 350].
                Obj contents = page.GetSDFObj().FindObj("Contents");
                // 290 and 300 are 295 - 5 and 310 - 10. Both boxes are 40 × 40, so the matrix only
                // translates.
                Assert.Equal("q 1 0 0 1 290 300 cm /Fm0 Do Q\n", System.Text.Encoding.ASCII.GetString(contents.GetAt(contents.Size() - 1).GetDecodedData()));
            }
        }
    }
}
