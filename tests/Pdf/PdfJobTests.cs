/*
 * Exercises the pdftron API end to end: documents and page sequences, annotations, page content
 * with images and stamps, text with font metrics, and SDF objects, trees and security handlers.
 * Each test writes into a fresh temporary folder, which the constructor creates and Dispose
 * deletes. Tests save with e_remove_unused and reopen the file to check what survived. The Pdf
 * collection keeps these tests from running in parallel with the PdfRuleTests ones.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using pdftron.PDF;
using pdftron.PDF.Annots;
using pdftron.SDF;
using Xunit;
using Rect = pdftron.PDF.Rect;
using Image = pdftron.PDF.Image;
using Font = pdftron.PDF.Font;

namespace DalveRio.Tests.Pdf
{
    [Collection("Pdf")]
    public class PdfJobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder under the
        /// temp path.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "pdfjobs_" + Guid.NewGuid().ToString("N"));

        public PdfJobTests() { Directory.CreateDirectory(m_dir); }

        /// <summary>
        /// Deletes recursively, taking every PDF the test saved with it.
        /// </summary>
        public void Dispose() { Directory.Delete(m_dir, true); }

        private string File_(string name) { return Path.Combine(m_dir, name); }

        /// <summary>
        /// Page i (counting from 0) gets a media box 300 + i wide and 400 high, so pages can be
        /// told apart by width: page 2 is 301 wide.
        /// </summary>
        private static PDFDoc NewDoc(int pages)
        {
            var doc = new PDFDoc();
            for (int i = 0; i < pages; i++) doc.PagePushBack(doc.PageCreate(new Rect(0, 0, 300 + i, 400)));
            return doc;
        }

        [Fact]
        public void DocumentIsCreatedSavedReopenedIteratedAndImportsPages()
        {
            using (PDFDoc doc = NewDoc(2))
                doc.Save(File_("a.pdf"), SDFDoc.SaveOptions.e_remove_unused);

            using (var doc = new PDFDoc(File_("a.pdf")))
            using (PDFDoc other = NewDoc(2))
            {
                Assert.Equal(2, doc.GetPageCount());
                Rect box = doc.GetPage(2).GetMediaBox();
                Assert.Equal(301, box.x2);
                Assert.Equal(400, box.y2);
                int n = 0;
                // Page indices are 1-based: the iterator visits 1 and then 2.
                for (PageIterator it = doc.GetPageIterator(); it.HasNext(); it.Next())
                    Assert.Equal(++n, it.Current().GetIndex());
                Assert.Equal(2, n);

                // The two copies are appended to doc, taking it from 2 to 4 pages. The source
                // keeps its own 2 pages, as the reopened other.pdf shows.
                ArrayList copies = doc.ImportPages(new ArrayList { other.GetPage(1), other.GetPage(2) });
                Assert.Equal(2, copies.Count);
                Assert.Equal(4, doc.GetPageCount());
                // Page 4 is the copy of the source's page 2, 301 wide. With no CropBox set, the
                // crop box reports the media box.
                Assert.Equal(301, doc.GetPage(4).GetCropBox().Width());
                doc.Save(File_("b.pdf"), SDFDoc.SaveOptions.e_remove_unused);
                // b.pdf was saved first, so it keeps 4 pages. c.pdf gets the extra default page
                // and has 5.
                doc.PagePushBack(doc.PageCreate());
                doc.Save(File_("c.pdf"), SDFDoc.SaveOptions.e_remove_unused);
                other.Save(File_("other.pdf"), SDFDoc.SaveOptions.e_remove_unused);
            }
            using (var doc = new PDFDoc(File_("b.pdf")))
            {
                Assert.Equal(4, doc.GetPageCount());
                // Saving writes no CropBox entry for a page that never had one.
                Assert.Null(doc.GetPage(1).GetSDFObj().FindObj("CropBox"));
            }
            using (var doc = new PDFDoc(File_("c.pdf")))
                Assert.Equal(5, doc.GetPageCount());
            using (var doc = new PDFDoc(File_("other.pdf")))
                Assert.Equal(2, doc.GetPageCount());
        }

        [Fact]
        public void AnnotationsAreCreatedAndFoundAgainAfterSaving()
        {
            using (PDFDoc doc = NewDoc(1))
            {
                Page page = doc.GetPage(1);
                Square square = Square.Create(doc, new Rect(10, 10, 60, 60));
                square.SetColor(new ColorPt(1, 0, 0));
                square.SetContents("square note");
                Popup popup = Popup.Create(doc, new Rect(70, 10, 170, 110));
                popup.SetOpen(true);
                // Parent and popup are linked both ways, and the reopened file checks both
                // directions.
                popup.SetParent(square);
                square.SetPopup(popup);
                // The rect is given with x1 > x2 and y1 > y2.
                Line arrow = Line.Create(doc, new Rect(100, 200, 20, 150));
                arrow.SetEndStyle(Line.EndingStyle.e_ClosedArrow);
                Ink ink = Ink.Create(doc, new Rect(0, 0, 50, 50));
                ink.SetPoint(0, 0, new pdftron.PDF.Point(5, 5));
                ink.SetPoint(0, 1, new pdftron.PDF.Point(45, 40));
                Text note = Text.Create(doc, new Rect(200, 300, 220, 320));
                note.SetIcon(Text.Icon.e_Key);
                Circle circle = Circle.Create(doc, new Rect(5, 300, 50, 350));
                // A single colour component makes a grey colour, so the appearance stream starts
                // with '0.5 G'.
                circle.SetColor(new ColorPt(0.5, 0, 0), 1);
                Annot[] all = { square, popup, circle, arrow, ink, note,
                    Highlight.Create(doc, new Rect(20, 100, 120, 115)), Underline.Create(doc, new Rect(20, 80, 120, 95)),
                    StrikeOut.Create(doc, new Rect(20, 60, 120, 75)) };
                foreach (Annot a in all)
                {
                    // Each appearance is refreshed before its annotation is pushed, so the streams
                    // checked below already exist before saving.
                    a.RefreshAppearance();
                    page.AnnotPushBack(a);
                }
                Assert.StartsWith("0.5 G\n", System.Text.Encoding.ASCII.GetString(circle.GetAppearance().GetDecodedData()));
                Assert.EndsWith(" l s\n", System.Text.Encoding.ASCII.GetString(arrow.GetAppearance().GetDecodedData()));
                // A popup gets no appearance stream, and the loop after reopening also expects
                // none at index 1.
                Assert.Null(popup.GetAppearance());
                doc.Save(File_("annots.pdf"), SDFDoc.SaveOptions.e_remove_unused);
            }

            using (var doc = new PDFDoc(File_("annots.pdf")))
            {
                Page page = doc.GetPage(1);
                // Annotations come back in the order they were pushed.
                Assert.Equal(9, page.GetNumAnnots());
                var types = new Annot.Type[9];
                for (int i = 0; i < 9; i++) types[i] = page.GetAnnot(i).GetType();
                Assert.Equal(new[] { Annot.Type.e_Square, Annot.Type.e_Popup, Annot.Type.e_Circle, Annot.Type.e_Line, Annot.Type.e_Ink,
                    Annot.Type.e_Text, Annot.Type.e_Highlight, Annot.Type.e_Underline, Annot.Type.e_StrikeOut }, types);

                // Wrapping annotation 0 as Markup gives access to contents, colour and popup. The
                // red set earlier reads back as 1 in the first RGB component.
                var square = new Markup(page.GetAnnot(0));
                Assert.Equal("square note", square.GetContents());
                Assert.Equal(1, square.GetColorAsRGB().Get(0));
                Assert.True(square.GetPopup().IsOpen());
                Assert.Equal(page.GetAnnot(1), square.GetPopup());
                Assert.Equal(page.GetAnnot(0), new Popup(page.GetAnnot(1)).GetParent());
                Assert.Equal(Line.EndingStyle.e_ClosedArrow, new Line(page.GetAnnot(3).GetSDFObj()).GetEndStyle());
                Assert.Equal(Text.Icon.e_Key, new Text(page.GetAnnot(5).GetSDFObj()).GetIcon());
                Assert.Equal(1, new Ink(page.GetAnnot(4).GetSDFObj()).GetPathCount());
                for (int i = 0; i < 9; i++)
                    Assert.Equal(i != 1, page.GetAnnot(i).GetAppearance() != null);
            }
        }

        [Fact]
        public void PageContentIsWrittenWithImagesAndStampsAndReadBack()
        {
            string png = File_("red.png");
            // A 4 × 3 solid red PNG, so every image drawn from it has a height of 3.
            using (var bmp = new Bitmap(4, 3))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            using (PDFDoc doc = NewDoc(1))
            {
                var builder = new ElementBuilder();
                var writer = new ElementWriter();
                writer.Begin(doc.GetPage(1));
                // The same PNG becomes an image three ways: from the path, from its bytes and from
                // a Bitmap. Each is placed 40 × 30 along the page.
                Image fromFile = Image.Create(doc, png);
                Assert.Equal(4, fromFile.GetImageWidth());
                writer.WriteElement(builder.CreateImage(fromFile, 10, 10, 40, 30));
                writer.WriteElement(builder.CreateImage(Image.Create(doc, File.ReadAllBytes(png)), 60, 10, 40, 30));
                using (var bmp = new Bitmap(png))
                    writer.WriteElement(builder.CreateImage(Image.Create(doc, bmp), 110, 10, 40, 30));
                writer.End();

                // Stamps are sized at 0.2 of the page. The image stamp reuses fromFile and the
                // text stamp writes PAID.
                var stamper = new Stamper(Stamper.SizeType.e_relative_scale, 0.2, 0.2);
                stamper.StampImage(doc, fromFile, new PageSet(1));
                stamper.StampText(doc, "PAID", new PageSet(1));
                doc.Save(File_("content.pdf"), SDFDoc.SaveOptions.e_remove_unused);
            }

            using (var doc = new PDFDoc(File_("content.pdf")))
            {
                var reader = new ElementReader();
                reader.Begin(doc.GetPage(1));
                int images = 0, texts = 0;
                for (Element e = reader.Next(); e != null; e = reader.Next())
                {
                    if (e.GetType() == Element.Type.e_image)
                    {
                        images++;
                        Assert.Equal(3, (int)e.GetXObject().FindObj("Height").GetNumber());
                    }
                    if (e.GetType() == Element.Type.e_text) texts++;
                }
                reader.End();
                // The three written images plus the image stamp make 4. The text stamp is the
                // single text element.
                Assert.Equal(4, images);
                Assert.Equal(1, texts);
            }
        }

        [Fact]
        public void TextIsReadBackWithItsCharactersAndFont()
        {
            using (PDFDoc doc = NewDoc(1))
            {
                var builder = new ElementBuilder();
                var writer = new ElementWriter();
                writer.Begin(doc.GetPage(1));
                Font helvetica = Font.Create(doc, Font.StandardType1Font.e_helvetica);
                // The Widths array covers codes 0 to 'b': 500 for each glyph except the space at
                // 250, in thousandths of the font size.
                Obj widths = helvetica.GetSDFObj().PutArray("Widths");
                for (int c = 0; c <= 'b'; c++) widths.PushBackNumber(c == ' ' ? 250 : 500);
                writer.WriteElement(builder.CreateTextBegin(helvetica, 12));
                // The text matrix puts the run's origin at (20, 300).
                builder.SetTextMatrix(1, 0, 0, 1, 20, 300);
                writer.WriteElement(builder.CreateTextRun("Tab 7"));
                writer.WriteElement(builder.CreateTextEnd());
                writer.End();
                doc.Save(File_("text.pdf"), SDFDoc.SaveOptions.e_remove_unused);
            }
            using (var doc = new PDFDoc(File_("text.pdf")))
            {
                var reader = new ElementReader();
                reader.Begin(doc.GetPage(1));
                Assert.Equal(Element.Type.e_text_begin, reader.Next().GetType());
                Element run = reader.Next();
                Assert.Equal("Tab 7", run.GetTextString());
                Assert.Equal(12, run.GetFontSize());
                Assert.Equal("Helvetica", run.GetFont().GetName());
                var codes = new System.Text.StringBuilder();
                var xs = new System.Collections.Generic.List<double>();
                for (CharIterator it = run.GetCharIterator(); it.HasNext(); it.Next())
                {
                    // char_code is the byte the run stores for each character, so the codes spell
                    // 'Tab 7' again.
                    codes.Append((char)it.Current().char_code);
                    xs.Add(it.Current().x);
                }
                Assert.Equal("Tab 7", codes.ToString());
                // 500/1000 and (space) 250/1000 of the 12-point size from the run's start.
                Assert.Equal(new double[] { 0, 6, 12, 18, 21 }, xs);
                int n = 0;
                for (FontCharCodeIterator it = run.GetFont().GetCharCodeIterator(); it.HasNext(); it.Next()) n++;
                // The iterator covers all 256 one-byte codes, not just the five in the run.
                Assert.Equal(256, n);
                Assert.Equal(Element.Type.e_text_end, reader.Next().GetType());
                // The text end is the last element, and Next returns null after it.
                Assert.Null(reader.Next());
            }
        }

        [Fact]
        public void ObjectsTreesAndSecurityHandlersWork()
        {
            using (var sdf = new SDFDoc())
            {
                Obj dict = sdf.CreateIndirectDict();
                dict.PutNumber("Count", 3);
                // The en dash lies outside ASCII, so reading it back through GetAsPDFText tests
                // the text encoding.
                dict.PutText("Title", "Table 7 – bar");
                dict.PutArray("Kids").PushBackNumber(1.5);
                Assert.True(dict.IsIndirect());
                // An indirect object can be found again by its object number.
                Assert.Equal(dict, sdf.GetObj(dict.GetObjNum()));
                Assert.Equal("Table 7 – bar", dict.FindObj("Title").GetAsPDFText());
                Assert.Equal(1.5, dict.FindObj("Kids").GetAt(0).GetNumber());
                dict.Erase("Count");
                Assert.Null(dict.FindObj("Count"));
                Obj stream = sdf.CreateIndirectStream(new byte[] { 1, 2, 3 });
                Assert.True(stream.IsStream());
                // With no filter, the stream's decoded data is exactly the bytes given.
                Assert.Equal(new byte[] { 1, 2, 3 }, stream.GetDecodedData());

                NameTree names = NameTree.Create(sdf, "Dests");
                names.Put("b", dict);
                names.Put("a", stream);
                // Putting 'b' again replaces its value. The Names array is kept sorted, so 'a'
                // sits at index 0 even though it was put second.
                names.Put("b", stream);
                Assert.Equal(stream, names.GetValue("b"));
                Assert.Equal("a", names.GetSDFObj().FindObj("Names").GetAt(0).GetAsPDFText());
                Assert.Null(names.GetValue("c"));

                var nums = new NumberTree(sdf.CreateIndirectDict());
                nums.Put(5, dict);
                nums.Put(2, stream);
                Assert.Equal(dict, nums.GetValue(5));
                var keys = new System.Collections.Generic.List<double>();
                for (NumberTreeIterator it = nums.GetIterator(); it.HasNext(); it.Next()) keys.Add(it.Key().GetNumber());
                // Keys are iterated in ascending order, 2 then 5, whatever order they were put in.
                Assert.Equal(new double[] { 2, 5 }, keys);
            }

            // Registers a factory under the name 'Test'. The factory builds a handler from the
            // name it receives and ignores the other two arguments.
            SecurityManager.RegisterSecurityHandler("Test", new SecurityDescriptor("Test handler", (name, len, enc) => new SecurityHandler(name)));
            // The engine's side of the registry: the lookup by the name a document gives.
            var manager = (SecurityManager)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SecurityManager));
            SecurityHandler handler = manager.GetSecurityHandler("Test", 128, 4);
            Assert.Equal("Test", handler.GetHandlerDocName());
            Assert.False(handler.m_owner);
            // A name that was never registered yields null rather than an exception.
            Assert.Null(manager.GetSecurityHandler("Missing", 128, 4));
        }
    }
}
