// Stand-in for the native engine's page layer (nortezo::PDF): page sequence, page boxes, page
// annotations, annotation appearances, and a plain renderer (blank pages). The work is handed on
// to PDFsharp 6.2.4 (XGraphics for drawing). Compiled into the pdftron assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using nortezo.SDF;

namespace nortezo.PDF
{
    internal static unsafe class Pages
    {
        internal static PdfPage Page(void* p) { return Native.Get<PdfPage>(p); }

        internal static int Count(PDFDoc* d) { return Eng.Pdf(d).Pages.Count; }

        /// <summary>Page page_num (1-based), or null.</summary>
        internal static Obj* Get(PDFDoc* d, int page_num)
        {
            var pages = Eng.Pdf(d).Pages;
            return page_num >= 1 && page_num <= pages.Count ? Eng.Wrap(pages[page_num - 1]) : null;
        }

        /// <summary>A new page of the document with the given media box, not yet in its page sequence.</summary>
        internal static Obj* Create(PDFDoc* d, double x1, double y1, double x2, double y2)
        {
            var page = new PdfPage(Eng.Pdf(d));
            page.MediaBox = new PdfRectangle(new XPoint(x1, y1), new XPoint(x2, y2));
            return Eng.Wrap(page);
        }

        /// <summary>Adds page at the end (a page of another document is copied in first).</summary>
        internal static Obj* PushBack(PDFDoc* d, Obj* page)
        {
            return Insert(d, Count(d), page);
        }

        /// <summary>Inserts page before index (0-based); returns the page in this document.</summary>
        internal static Obj* Insert(PDFDoc* d, int index, Obj* page)
        {
            var pdf = Eng.Pdf(d);
            var p = Page(page);
            if (p.Owner == pdf)
            {
                foreach (var q in pdf.Pages) if (q == p) return page;
                pdf.Pages.Insert(index, p);
                return page;
            }
            // A page of another document is copied in with the objects it refers to (the source is left as it is).
            var c = new PdfPage(pdf);
            foreach (var key in p.Elements.Keys) if (key != "/Parent") c.Elements[key] = Eng.Copy(pdf, p.Elements[key], false);
            return Eng.Wrap(pdf.Pages.Insert(index, c));
        }

        /// <summary>Copies pages of other documents into d, at its end; returns the copies.</summary>
        internal static List<IntPtr> Import(PDFDoc* d, List<IntPtr> pages)
        {
            var res = new List<IntPtr>();
            foreach (var p in pages) res.Add((IntPtr)PushBack(d, (Obj*)p));
            return res;
        }

        internal static void Remove(PDFDoc* d, Obj* page) { Eng.Pdf(d).Pages.Remove(Page(page)); }

        /// <summary>1-based position of the page in its document, 0 if it is not in the page sequence.</summary>
        internal static int IndexOf(PdfPage p)
        {
            if (p == null || p.Owner == null) return 0;
            var pages = p.Owner.Pages;
            for (int i = 0; i < pages.Count; i++) if (pages[i] == p) return i + 1;
            return 0;
        }

        internal static int Index(Obj* page) { return IndexOf(Page(page)); }

        /// <summary>A page box (0 media, 1 crop, 2 bleed, 3 trim, 4 art) into r.</summary>
        internal static void GetBox(Obj* page, int box, Rect* r)
        {
            var p = Page(page);
            // PDFsharp's box getters add a missing box; a missing box falls back to the crop box, that to the media box.
            string key = box == 1 ? "/CropBox" : box == 2 ? "/BleedBox" : box == 3 ? "/TrimBox" : box == 4 ? "/ArtBox" : "/MediaBox";
            if (!p.Elements.ContainsKey(key)) key = box > 1 && p.Elements.ContainsKey("/CropBox") ? "/CropBox" : "/MediaBox";
            PdfRectangle b = p.Elements.GetRectangle(key);
            if (b.IsZero) b = p.MediaBox;
            r->x1 = b.X1; r->y1 = b.Y1; r->x2 = b.X2; r->y2 = b.Y2;
        }

        internal static void SetBox(Obj* page, int box, Rect* r)
        {
            var p = Page(page);
            var b = new PdfRectangle(new XPoint(r->x1, r->y1), new XPoint(r->x2, r->y2));
            if (box == 0) p.MediaBox = b;
            else if (box == 1) p.CropBox = b;
            else if (box == 2) p.BleedBox = b;
            else if (box == 3) p.TrimBox = b;
            else p.ArtBox = b;
        }

        internal static int Rotation(Obj* page) { return (Page(page).Rotate / 90) & 3; }
        internal static void SetRotation(Obj* page, int r) { Page(page).Rotate = r * 90; }

        // ---- annotations of a page: the /Annots array ----
        private static PdfArray Annots(Obj* page, bool create)
        {
            var p = Page(page);
            var a = p.Elements.GetArray("/Annots");
            if (a == null && create)
            {
                a = new PdfArray(p.Owner);
                p.Elements["/Annots"] = a;
            }
            return a;
        }

        internal static int NumAnnots(Obj* page) { var a = Annots(page, false); return a == null ? 0 : a.Elements.Count; }

        internal static Obj* GetAnnot(Obj* page, int index)
        {
            var a = Annots(page, false);
            return a != null && index >= 0 && index < a.Elements.Count ? Eng.Wrap(a.Elements[index]) : null;
        }

        /// <summary>Adds the annotation to the page (made indirect in the page's document) and sets its /P.</summary>
        internal static void AnnotPushBack(Obj* page, Obj* annot)
        {
            var p = Page(page);
            var d = Eng.Dict(annot);
            if (d.Reference == null) p.Owner.Internals.AddObject(d);
            d.Elements["/P"] = p.Reference ?? (PdfItem)p;
            Annots(page, true).Elements.Add(d.Reference);
        }

        internal static void AnnotRemove(Obj* page, Obj* annot)
        {
            var a = Annots(page, false);
            if (a == null) return;
            for (int i = 0; i < a.Elements.Count; i++)
                if (Eng.Wrap(a.Elements[i]) == annot) { a.Elements.RemoveAt(i); return; }
        }
    }

    /// <summary>Appearance streams of annotations: a form XObject drawn from the annotation's entries.</summary>
    internal static unsafe class Appearance
    {
        private static string N(double v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

        internal static double[] Nums(PdfArray a)
        {
            if (a == null) return new double[0];
            var r = new double[a.Elements.Count];
            for (int i = 0; i < r.Length; i++) r[i] = Eng.Number(Eng.Wrap(a.Elements[i]));
            return r;
        }

        private static string Color(PdfDictionary d, string key, string op)
        {
            var c = Nums(d.Elements.GetArray(key));
            if (c.Length == 1) return N(c[0]) + " " + (op == "RG" ? "G" : "g") + "\n";
            if (c.Length == 3) return N(c[0]) + " " + N(c[1]) + " " + N(c[2]) + " " + op + "\n";
            if (c.Length == 4) return N(c[0]) + " " + N(c[1]) + " " + N(c[2]) + " " + N(c[3]) + " " + (op == "RG" ? "K" : "k") + "\n";
            return "";
        }

        private static void Ellipse(StringBuilder s, double x1, double y1, double x2, double y2)
        {
            double cx = (x1 + x2) / 2, cy = (y1 + y2) / 2, rx = (x2 - x1) / 2, ry = (y2 - y1) / 2, k = 0.5523;
            s.Append(N(cx + rx) + " " + N(cy) + " m\n");
            s.Append(N(cx + rx) + " " + N(cy + k * ry) + " " + N(cx + k * rx) + " " + N(cy + ry) + " " + N(cx) + " " + N(cy + ry) + " c\n");
            s.Append(N(cx - k * rx) + " " + N(cy + ry) + " " + N(cx - rx) + " " + N(cy + k * ry) + " " + N(cx - rx) + " " + N(cy) + " c\n");
            s.Append(N(cx - rx) + " " + N(cy - k * ry) + " " + N(cx - k * rx) + " " + N(cy - ry) + " " + N(cx) + " " + N(cy - ry) + " c\n");
            s.Append(N(cx + k * rx) + " " + N(cy - ry) + " " + N(cx + rx) + " " + N(cy - k * ry) + " " + N(cx + rx) + " " + N(cy) + " c\n");
        }

        /// <summary>Draws the annotation's normal appearance from its subtype, rectangle, colour and geometry.</summary>
        internal static void Refresh(Obj* annot)
        {
            var d = Eng.Dict(annot);
            var r = Nums(d.Elements.GetArray("/Rect"));
            if (r.Length < 4) return;
            double x1 = Math.Min(r[0], r[2]), y1 = Math.Min(r[1], r[3]), x2 = Math.Max(r[0], r[2]), y2 = Math.Max(r[1], r[3]);
            double w = 1;
            var bs = d.Elements.GetDictionary("/BS");
            if (bs != null && bs.Elements.ContainsKey("/W")) w = bs.Elements.GetReal("/W");
            string sub = d.Elements.GetName("/Subtype");
            var s = new StringBuilder();
            s.Append(Color(d, "/C", "RG")).Append(N(w) + " w\n");
            double h = w / 2;
            switch (sub)
            {
                case "/Square":
                    s.Append(Color(d, "/IC", "rg"));
                    s.Append(N(x1 + h) + " " + N(y1 + h) + " " + N(x2 - x1 - w) + " " + N(y2 - y1 - w) + " re " + (d.Elements.ContainsKey("/IC") ? "B" : "S") + "\n");
                    break;
                case "/Circle":
                    s.Append(Color(d, "/IC", "rg"));
                    Ellipse(s, x1 + h, y1 + h, x2 - h, y2 - h);
                    s.Append(d.Elements.ContainsKey("/IC") ? "B\n" : "S\n");
                    break;
                case "/Line":
                    var l = Nums(d.Elements.GetArray("/L"));
                    if (l.Length < 4) break;
                    s.Append(N(l[0]) + " " + N(l[1]) + " m " + N(l[2]) + " " + N(l[3]) + " l S\n");
                    var le = d.Elements.GetArray("/LE");
                    for (int e = 0; le != null && le.Elements.Count == 2 && e < 2; e++)
                    {
                        if (le.Elements[e].ToString() == "/None") continue;
                        // The head at the start points back along the line, at the end forward.
                        double a = Math.Atan2(l[3] - l[1], l[2] - l[0]) + (e == 0 ? Math.PI : 0), len = 6 + 2 * w, tx = l[2 * e], ty = l[2 * e + 1];
                        s.Append(N(tx - len * Math.Cos(a - 0.5)) + " " + N(ty - len * Math.Sin(a - 0.5)) + " m " + N(tx) + " " + N(ty) + " l "
                            + N(tx - len * Math.Cos(a + 0.5)) + " " + N(ty - len * Math.Sin(a + 0.5)) + " l " + (le.Elements[e].ToString() == "/ClosedArrow" ? "s" : "S") + "\n");
                    }
                    break;
                case "/Ink":
                    var ink = d.Elements.GetArray("/InkList");
                    if (ink == null) break;
                    s.Append("1 J 1 j\n");
                    foreach (var path in ink.Elements)
                    {
                        var p = Nums(Eng.Arr(Eng.Wrap(path)));
                        for (int i = 0; i + 1 < p.Length; i += 2) s.Append(N(p[i]) + " " + N(p[i + 1]) + (i == 0 ? " m\n" : " l\n"));
                        if (p.Length >= 2) s.Append("S\n");
                    }
                    break;
                case "/Text":
                    s.Append(Color(d, "/C", "rg"));
                    s.Append(N(x1 + h) + " " + N(y1 + h) + " " + N(x2 - x1 - w) + " " + N(y2 - y1 - w) + " re B\n");
                    break;
                case "/Highlight":
                case "/Underline":
                case "/StrikeOut":
                case "/Squiggly":
                    var q = Nums(d.Elements.GetArray("/QuadPoints"));
                    for (int i = 0; i + 7 < q.Length; i += 8)
                    {
                        double qx1 = Math.Min(q[i + 4], q[i]), qx2 = Math.Max(q[i + 2], q[i + 6]);
                        double qy1 = Math.Min(q[i + 5], q[i + 7]), qy2 = Math.Max(q[i + 1], q[i + 3]);
                        if (sub == "/Highlight")
                            s.Append("/GS0 gs " + (d.Elements.ContainsKey("/C") ? Color(d, "/C", "rg") : "1 1 0 rg\n") + N(qx1) + " " + N(qy1) + " " + N(qx2 - qx1) + " " + N(qy2 - qy1) + " re f\n");
                        else
                        {
                            double y = sub == "/StrikeOut" ? (qy1 + qy2) / 2 : qy1 + (qy2 - qy1) / 12;
                            s.Append(N(qx1) + " " + N(y) + " m " + N(qx2) + " " + N(y) + " l S\n");
                        }
                    }
                    break;
                default:
                    return;
            }
            var form = new PdfDictionary(d.Owner);
            form.Elements.SetName("/Type", "/XObject");
            form.Elements.SetName("/Subtype", "/Form");
            var bbox = new PdfArray(d.Owner);
            foreach (var v in new[] { x1, y1, x2, y2 }) bbox.Elements.Add(new PdfReal(v));
            form.Elements["/BBox"] = bbox;
            if (sub == "/Highlight")
            {
                // The highlight colour multiplies with the page under it, so the text stays readable.
                var gs = new PdfDictionary(d.Owner);
                gs.Elements.SetName("/BM", "/Multiply");
                var ext = new PdfDictionary(d.Owner);
                ext.Elements["/GS0"] = gs;
                var res = new PdfDictionary(d.Owner);
                res.Elements["/ExtGState"] = ext;
                form.Elements["/Resources"] = res;
            }
            form.CreateStream(Encoding.ASCII.GetBytes(s.ToString()));
            d.Owner.Internals.AddObject(form);
            var ap = new PdfDictionary(d.Owner);
            ap.Elements["/N"] = form.Reference;
            d.Elements["/AP"] = ap;
        }
    }

    /// <summary>
    /// The renderer (page to pixels) is not rebuilt: pages come out blank white. Nor is GDI drawing
    /// turned into page content (PDFDC): it goes to a bitmap that is dropped at the end.
    /// </summary>
    internal static unsafe class Render
    {
        internal static System.Drawing.Graphics BeginDC(Obj* page, double width, double height)
        {
            // The page argument is ignored. The bitmap is width by height cut down to whole
            // pixels, with at least one pixel on each side, so a width of 0.5 still gives a bitmap
            // one pixel wide.
            var bmp = new System.Drawing.Bitmap(Math.Max(1, (int)width), Math.Max(1, (int)height));
            return System.Drawing.Graphics.FromImage(bmp);
        }

        internal static void EndDC(System.Drawing.Graphics g)
        {
            if (g != null) g.Dispose();
        }

        internal static void Rasterize(Obj* page, byte[] buffer, int width, int height, int stride, int num_comps)
        {
            // Every byte of buffer is set to 0xFF over its whole length, and page, width, height,
            // stride and num_comps are all ignored; the engine instead writes each row at the
            // stride it is given, with num_comps bytes per pixel.
            for (int i = 0; i < buffer.Length; i++) buffer[i] = 0xFF;
        }

        internal static void Export(Obj* page, string filename, string format)
        {
            var r = new Rect();
            Pages.GetBox(page, 1, &r);
            using (var bmp = new System.Drawing.Bitmap((int)(r.x2 - r.x1) + 1, (int)(r.y2 - r.y1) + 1))
            {
                using (var g = System.Drawing.Graphics.FromImage(bmp)) g.Clear(System.Drawing.Color.White);
                var f = System.Drawing.Imaging.ImageFormat.Png;
                if (string.Equals(format, "JPEG", StringComparison.OrdinalIgnoreCase)) f = System.Drawing.Imaging.ImageFormat.Jpeg;
                else if (string.Equals(format, "BMP", StringComparison.OrdinalIgnoreCase)) f = System.Drawing.Imaging.ImageFormat.Bmp;
                bmp.Save(filename, f);
            }
        }
    }
}

