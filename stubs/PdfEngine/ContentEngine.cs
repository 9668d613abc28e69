// Stand-in for the native engine's content layer (nortezo::PDF::Image, ElementBuilder,
// ElementWriter, ElementReader, Stamper): image XObjects, page content written as PDF operators,
// content read back through PDFsharp's content parser, and text stamps drawn with PDFsharp's
// XGraphics (with a small font resolver for machines without Windows fonts).
// Compiled into the pdftron assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using nortezo.SDF;

namespace nortezo.PDF
{
    /// <summary>Resolves every face to a TrueType file of this machine (DejaVu on Linux, Arial on Windows).</summary>
    internal sealed class FontResolver : IFontResolver
    {
        private static readonly string[] s_files = {
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf") };

        private static readonly object s_lock = new object();

        internal static void Install()
        {
            lock (s_lock)
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontResolver();
        }

        /// <summary>
        /// In this stub, familyName, isBold and isItalic are ignored. Every XFont gets the same
        /// face, whatever its family or style. GetFont then fills that face from the first file in
        /// s_files that exists.
        /// </summary>
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("face");
        }

        public byte[] GetFont(string faceName)
        {
            foreach (var f in s_files) if (File.Exists(f)) return File.ReadAllBytes(f);
            throw new FileNotFoundException("No TrueType font found for " + faceName);
        }
    }

    /// <summary>One content element: its type (numbered as pdftron.PDF.Element.Type), matrix and data.</summary>
    internal sealed class ElemState
    {
        internal int Type;
        internal double[] Ctm = { 1, 0, 0, 1, 0, 0 };
        internal PdfItem XObject;
        internal PdfItem Font;
        internal double FontSize;
        internal string Text;
    }

    /// <summary>A content stream under construction for a page or a form.</summary>
    internal sealed class WriterState
    {
        internal PdfPage Page;
        internal PdfDictionary Form;
        internal PdfDictionary Resources;
        internal int Mode;
        internal StringBuilder Ops = new StringBuilder();
    }

    internal static unsafe class Images
    {
        /// <summary>An image XObject of raw samples.</summary>
        internal static Obj* FromSamples(SDFDoc* d, byte[] data, int width, int height, int bpc, PdfItem color_space, bool mask)
        {
            var img = new PdfDictionary(Eng.Pdf(d));
            img.Elements.SetName("/Type", "/XObject");
            img.Elements.SetName("/Subtype", "/Image");
            img.Elements.SetInteger("/Width", width);
            img.Elements.SetInteger("/Height", height);
            img.Elements.SetInteger("/BitsPerComponent", bpc);
            if (mask) img.Elements["/ImageMask"] = new PdfBoolean(true);
            else img.Elements["/ColorSpace"] = color_space ?? new PdfName("/DeviceGray");
            img.CreateStream(data);
            return Eng.Indirect(d, img);
        }

        /// <summary>An RGB image XObject of a bitmap (transparent pixels come out over white).</summary>
        internal static Obj* FromBitmap(SDFDoc* d, System.Drawing.Bitmap bmp)
        {
            var data = new byte[bmp.Width * bmp.Height * 3];
            int k = 0;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    var c = bmp.GetPixel(x, y);
                    data[k++] = (byte)(255 - (255 - c.R) * c.A / 255);
                    data[k++] = (byte)(255 - (255 - c.G) * c.A / 255);
                    data[k++] = (byte)(255 - (255 - c.B) * c.A / 255);
                }
            return FromSamples(d, data, bmp.Width, bmp.Height, 8, new PdfName("/DeviceRGB"), false);
        }

        /// <summary>An image XObject of an encoded image (JPEG, PNG, BMP, GIF, TIFF).</summary>
        internal static Obj* FromStream(SDFDoc* d, Stream s)
        {
            using (var bmp = new System.Drawing.Bitmap(s)) return FromBitmap(d, bmp);
        }

        internal static PdfItem ColorSpaceName(string name) { return new PdfName("/" + name); }
    }

    internal static unsafe class Content
    {
        private static string N(double v) { return v.ToString("0.####", CultureInfo.InvariantCulture); }

        private static string Literal(string s)
        {
            var b = new StringBuilder("(");
            foreach (char ch in s) b.Append(ch == '(' || ch == ')' || ch == '\\' ? "\\" + ch : ch.ToString());
            return b.Append(")").ToString();
        }

        private static PdfDictionary ResourcesOf(PdfDictionary owner)
        {
            var res = owner.Elements.GetDictionary("/Resources");
            if (res == null) { res = new PdfDictionary(owner.Owner); owner.Elements["/Resources"] = res; }
            return res;
        }

        /// <summary>The resource name of obj in category (/XObject or /Font), added when missing.</summary>
        private static string ResourceName(PdfDictionary res, string category, string prefix, PdfItem obj)
        {
            var cat = res.Elements.GetDictionary(category);
            if (cat == null) { cat = new PdfDictionary(res.Owner); res.Elements[category] = cat; }
            foreach (var key in cat.Elements.Keys)
                if (Eng.Wrap(cat.Elements[key]) == Eng.Wrap(obj)) return key;
            string name = "/" + prefix + cat.Elements.Count;
            var po = obj as PdfObject;
            cat.Elements[name] = po != null && po.Reference != null ? po.Reference : obj;
            return name;
        }

        /// <summary>
        /// Appends "Do" of an annotation's appearance form to the page content, its BBox (as its
        /// Matrix transforms it) mapped onto the annotation's rectangle r.
        /// </summary>
        internal static void DrawForm(Obj* page, Obj* form, Rect* r)
        {
            var p = Pages.Page(page);
            var f = Eng.Dict(form);
            double[] b = Appearance.Nums(f.Elements.GetArray("/BBox")), m = Appearance.Nums(f.Elements.GetArray("/Matrix"));
            if (m.Length != 6) m = new double[] { 1, 0, 0, 1, 0, 0 };
            double bx1 = double.MaxValue, by1 = double.MaxValue, bx2 = double.MinValue, by2 = double.MinValue;
            for (int i = 0; i < 4; i++)
            {
                double x = b[(i & 1) * 2], y = b[1 + (i & 2)], tx = m[0] * x + m[2] * y + m[4], ty = m[1] * x + m[3] * y + m[5];
                bx1 = Math.Min(bx1, tx); by1 = Math.Min(by1, ty); bx2 = Math.Max(bx2, tx); by2 = Math.Max(by2, ty);
            }
            // A box of no width or height (a level line) is not scaled that way.
            double sx = bx2 > bx1 ? (r->x2 - r->x1) / (bx2 - bx1) : 1, sy = by2 > by1 ? (r->y2 - r->y1) / (by2 - by1) : 1;
            string name = ResourceName(ResourcesOf(p), "/XObject", "Fm", Eng.Item(form));
            p.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes("q " + N(sx) + " 0 0 " + N(sy) + " " + N(r->x1 - sx * bx1) + " " + N(r->y1 - sy * by1) + " cm " + name + " Do Q\n"));
        }

        internal static WriterState BeginPage(Obj* page, int mode)
        {
            var p = Pages.Page(page);
            return new WriterState { Page = p, Resources = ResourcesOf(p), Mode = mode };
        }

        /// <summary>Writes into a new form XObject of document d.</summary>
        internal static WriterState BeginForm(SDFDoc* d)
        {
            var f = new PdfDictionary(Eng.Pdf(d));
            f.Elements.SetName("/Type", "/XObject");
            f.Elements.SetName("/Subtype", "/Form");
            return new WriterState { Form = f, Resources = ResourcesOf(f) };
        }

        /// <summary>Writes into an existing stream (its content is replaced).</summary>
        internal static WriterState BeginStream(Obj* stream)
        {
            var f = Eng.Dict(stream);
            return new WriterState { Form = f, Resources = ResourcesOf(f) };
        }

        /// <summary>
        /// In this stub, only text begin (2), text run (3), text end (5), image (6) and form (9)
        /// elements write operators. A path (1) or any other type appends nothing, whereas the
        /// engine's element writer also writes paths. A text run's Ctm is written as its text
        /// matrix with Tm. No separate text matrix is kept.
        /// </summary>
        internal static void Write(WriterState w, ElemState e)
        {
            var m = e.Ctm;
            string cm = N(m[0]) + " " + N(m[1]) + " " + N(m[2]) + " " + N(m[3]) + " " + N(m[4]) + " " + N(m[5]) + " cm ";
            switch (e.Type)
            {
                case 2:
                    w.Ops.Append("BT\n");
                    if (e.Font != null) w.Ops.Append(ResourceName(w.Resources, "/Font", "F", e.Font) + " " + N(e.FontSize) + " Tf\n");
                    break;
                case 3:
                    if (e.Font != null) w.Ops.Append(ResourceName(w.Resources, "/Font", "F", e.Font) + " " + N(e.FontSize) + " Tf\n");
                    w.Ops.Append(N(m[0]) + " " + N(m[1]) + " " + N(m[2]) + " " + N(m[3]) + " " + N(m[4]) + " " + N(m[5]) + " Tm " + Literal(e.Text) + " Tj\n");
                    break;
                case 5:
                    w.Ops.Append("ET\n");
                    break;
                case 6:
                case 9:
                    w.Ops.Append("q " + cm + ResourceName(w.Resources, "/XObject", e.Type == 6 ? "Im" : "Fm", e.XObject) + " Do Q\n");
                    break;
            }
        }

        /// <summary>Ends writing: page content goes under, over or in place of the page's content; a form gets its stream.</summary>
        internal static Obj* End(WriterState w)
        {
            var bytes = Encoding.GetEncoding(1252).GetBytes(w.Ops.ToString());
            if (w.Page != null)
            {
                if (w.Mode == 2) w.Page.Contents.Elements.Clear();
                var c = w.Mode == 0 ? w.Page.Contents.PrependContent() : w.Page.Contents.AppendContent();
                c.CreateStream(bytes);
                return null;
            }
            if (w.Form.Stream == null) w.Form.CreateStream(bytes); else w.Form.Stream.Value = bytes;
            if (w.Form.Reference == null) w.Form.Owner.Internals.AddObject(w.Form);
            return Eng.Wrap(w.Form);
        }

        /// <summary>A standard Type 1 font dictionary of document d.</summary>
        internal static Obj* StandardFont(SDFDoc* d, string base_font)
        {
            var f = new PdfDictionary(Eng.Pdf(d));
            f.Elements.SetName("/Type", "/Font");
            f.Elements.SetName("/Subtype", "/Type1");
            f.Elements.SetName("/BaseFont", "/" + base_font);
            return Eng.Indirect(d, f);
        }

        // ---- reading ----

        /// <summary>The elements of a page's content: paths, text begin/run/end, images and forms.</summary>
        internal static List<ElemState> Read(Obj* content_owner)
        {
            var list = new List<ElemState>();
            var dict = Eng.Dict(content_owner);
            CSequence seq = dict is PdfPage ? ContentReader.ReadContent((PdfPage)dict) : ContentReader.ReadContent(Eng.StreamData(content_owner));
            var res = dict.Elements.GetDictionary("/Resources");
            var stack = new Stack<double[]>();
            double[] ctm = { 1, 0, 0, 1, 0, 0 };
            PdfItem font = null;
            double size = 0;
            Walk(seq, list, res, stack, ref ctm, ref font, ref size);
            return list;
        }

        /// <summary>
        /// In this stub, Tm, Td, TD and T* are not read, so a text run carries the current
        /// transformation matrix only, without its text position. Inline images (BI) and shadings
        /// (sh) give no element, whereas the engine's element reader reports both.
        /// </summary>
        private static void Walk(CSequence seq, List<ElemState> list, PdfDictionary res, Stack<double[]> stack, ref double[] ctm, ref PdfItem font, ref double size)
        {
            foreach (var item in seq)
            {
                var op = item as COperator;
                if (op == null) continue;
                string name = op.OpCode.Name;
                switch (name)
                {
                    case "q": stack.Push((double[])ctm.Clone()); break;
                    case "Q": if (stack.Count > 0) ctm = stack.Pop(); break;
                    case "cm":
                        var a = Nums(op);
                        if (a.Length == 6)
                            ctm = new[] { a[0] * ctm[0] + a[1] * ctm[2], a[0] * ctm[1] + a[1] * ctm[3], a[2] * ctm[0] + a[3] * ctm[2],
                                a[2] * ctm[1] + a[3] * ctm[3], a[4] * ctm[0] + a[5] * ctm[2] + ctm[4], a[4] * ctm[1] + a[5] * ctm[3] + ctm[5] };
                        break;
                    case "BT": list.Add(new ElemState { Type = 2, Ctm = ctm }); break;
                    case "ET": list.Add(new ElemState { Type = 5, Ctm = ctm }); break;
                    case "Tf":
                        if (op.Operands.Count == 2)
                        {
                            var fonts = res == null ? null : res.Elements.GetDictionary("/Font");
                            string key = op.Operands[0].ToString();
                            font = fonts != null && fonts.Elements.ContainsKey(key) ? fonts.Elements[key] : null;
                            size = Nums(op)[0];
                        }
                        break;
                    case "Tj":
                    case "'":
                    case "\"":
                    case "TJ":
                        var text = new StringBuilder();
                        Strings(op.Operands, text);
                        list.Add(new ElemState { Type = 3, Ctm = ctm, Text = text.ToString(), Font = font, FontSize = size });
                        break;
                    case "f": case "F": case "f*": case "S": case "s": case "B": case "B*": case "b": case "b*": case "n":
                        list.Add(new ElemState { Type = 1, Ctm = ctm });
                        break;
                    case "Do":
                        var xo = res == null ? null : res.Elements.GetDictionary("/XObject");
                        string xkey = op.Operands.Count > 0 ? op.Operands[0].ToString() : "";
                        if (xo == null || !xo.Elements.ContainsKey(xkey)) break;
                        var x = xo.Elements.GetDictionary(xkey);
                        list.Add(new ElemState { Type = x.Elements.GetName("/Subtype") == "/Image" ? 6 : 9, Ctm = ctm, XObject = x });
                        break;
                }
            }
        }

        private static void Strings(CSequence ops, StringBuilder text)
        {
            foreach (var o in ops)
            {
                if (o is CString) text.Append(((CString)o).Value);
                else if (o is CArray) Strings((CArray)o, text);
            }
        }

        private static double[] Nums(COperator op)
        {
            var r = new List<double>();
            foreach (var o in op.Operands)
            {
                if (o is CInteger) r.Add(((CInteger)o).Value);
                else if (o is CReal) r.Add(((CReal)o).Value);
            }
            return r.ToArray();
        }

        // ---- stamping ----

        /// <summary>Width and height of text in the stamp font at font_size.</summary>
        internal static void MeasureText(string text, double font_size, out double width, out double height)
        {
            FontResolver.Install();
            var gfx = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards);
            var sz = gfx.MeasureString(text, new XFont("Sans", font_size));
            width = sz.Width;
            height = sz.Height;
        }

        /// <summary>The advance width of a character code in thousandths of the font size: the font's /Widths entry, else the stamp font's.</summary>
        internal static double Advance(PdfItem font, char code)
        {
            var f = font == null ? null : Eng.Dict(Eng.Wrap(font));
            var w = f == null ? null : f.Elements.GetArray("/Widths");
            int i = code - (f == null ? 0 : f.Elements.GetInteger("/FirstChar"));
            if (w != null && i >= 0 && i < w.Elements.Count) return Eng.Number(Eng.Wrap(w.Elements[i]));
            double width, height;
            MeasureText(code.ToString(), 1000, out width, out height);
            return width;
        }

        /// <summary>Draws text on a page with XGraphics, its baseline starting at (x, y) in page space.</summary>
        internal static void StampText(Obj* page, string text, double font_size, double x, double y, double r, double g, double b, double opacity, bool under)
        {
            FontResolver.Install();
            var p = Pages.Page(page);
            using (var gfx = XGraphics.FromPdfPage(p, under ? XGraphicsPdfPageOptions.Prepend : XGraphicsPdfPageOptions.Append))
            {
                var brush = new XSolidBrush(XColor.FromArgb((int)(opacity * 255), (int)(r * 255), (int)(g * 255), (int)(b * 255)));
                gfx.DrawString(text, new XFont("Sans", font_size), brush, x, p.Height.Point - y, XStringFormats.BaseLineLeft);
            }
        }
    }
}
