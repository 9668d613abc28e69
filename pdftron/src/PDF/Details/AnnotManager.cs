/*
 * Draws each page's annotations for PDFViewWPF. ShowPage first disposes the page's old tiles.
 * Then, for each visible annotation that is not a popup, it builds a path string with VectorData,
 * copies the string's bytes into a new AnnotTile sized and placed from the annotation's rectangle,
 * and keeps the tile in mTiles until Clear runs or that page is shown again. TilingPage holds one
 * page's crop box, its position on the viewer canvas, and its two canvases. BlendEffect is a
 * shader effect with two sampler inputs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using pdftron.SDF;

namespace pdftron.PDF.Details
{
    /// <summary>
    /// Keeps the annotation tiles of a viewer: each visible annotation of a page is drawn as vector
    /// data (the SVGParser path language) on the page's annotation host.
    /// </summary>
    public class AnnotManager
    {
        /// <summary>
        /// Every live tile of every page; the manager owns them and disposes each one when it drops
        /// it.
        /// </summary>
        private readonly List<AnnotTile> mTiles = new List<AnnotTile>();
        /// <summary>
        /// The same mutex is passed to every tile, so all tiles share one lock.
        /// </summary>
        private readonly Mutex mSync = new Mutex();

        public AnnotManager(PDFViewWPF parent)
        {
            Parent = parent;
            IsMultiplyBlendingSupported = true;
        }

        public PDFViewWPF Parent { get; private set; }

        /// <summary>Cleared when the GPU blend effect fails; tiles then fall back to 50% opacity.</summary>
        public bool IsMultiplyBlendingSupported { get; set; }

        /// <summary>The multiply-blend pixel shader (none ships with the viewer, so the blend effect passes colours through).</summary>
        public PixelShader MultiplyBlendPixelShader { get; set; }

        public void Clear()
        {
            // Each tile is disposed before the list is emptied, so none is dropped while it still
            // holds its resources.
            foreach (AnnotTile t in mTiles) t.Dispose();
            mTiles.Clear();
        }

        /// <summary>Draws the visible annotations of page page_num again.</summary>
        public unsafe void ShowPage(int page_num)
        {
            TilingPage tp = Parent.GetTilingPage((uint)page_num);
            // A page that has not been laid out has nothing to draw on, so the method returns
            // without touching its tiles.
            if (tp == null) return;
            // Only this page's tiles are disposed and removed, so repeated calls do not stack
            // tiles or disturb other pages.
            mTiles.RemoveAll(t => { if (t.PageNum != page_num) return false; t.Dispose(); return true; });
            Page page = Parent.GetDoc().GetPage(page_num);
            double zoom = Parent.GetZoom();
            for (int i = 0; i < page.GetNumAnnots(); i++)
            {
                Annot a = page.GetAnnot(i);
                // Popups and hidden annotations are skipped, the same filter that
                // PDFViewWPF.GetAnnotationAt uses.
                if (a.GetType() == Annot.Type.e_Popup || a.GetFlag(Annot.Flag.e_hidden)) continue;
                Rect r = a.GetRect();
                r.Normalize();
                // The path string is sent as ASCII with a trailing zero byte, and that byte is
                // counted in the length passed below.
                byte[] svg = Encoding.ASCII.GetBytes(VectorData(a, r) + "\0");
                // The tile is at least 1 by 1 and is offset from the crop box's top left, with y
                // flipped. For example, at zoom 2 with box (0,0,612,792), rect (100,700,200,750)
                // gives a 200 by 100 tile at (200, 84).
                var tile = new AnnotTile(0, 0, 0, (uint)page_num, (uint)i, i, Math.Max(1, (int)(r.Width() * zoom)), Math.Max(1, (int)(r.Height() * zoom)),
                    (long)((r.x1 - tp.Box.x1) * zoom), (long)((tp.Box.y2 - r.y2) * zoom), 0, this, mSync);
                // fixed pins the array for the duration of the copy into the tile's memory stream.
                fixed (byte* b = svg) tile.PopulateMemStream((sbyte*)b, (uint)svg.Length);
                // The vector data is parsed only after the memory stream has been filled, and the
                // tile is drawn only after the blend mode has been set.
                tile.PopulateVectorData();
                // Only highlights ask for the multiply blend.
                tile.SetMultiplyBlend(a.GetType() == Annot.Type.e_Highlight);
                tile.Draw();
                mTiles.Add(tile);
            }
        }

        /// <summary>
        /// The invariant culture keeps '.' as the decimal separator, and the format allows at most
        /// two decimals, so 1.5 gives "1.5" and 2 gives "2".
        /// </summary>
        private static string N(double v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

        /// <summary>The annotation as path data in points relative to the top left of its rectangle.</summary>
        private static string VectorData(Annot a, Rect r)
        {
            ColorPt c = a.GetColorAsRGB();
            // Channels are truncated, not rounded: 0.5 gives 127, written as 7F.
            string colour = string.Format("#{0:X2}{1:X2}{2:X2}", (int)(c.Get(0) * 255), (int)(c.Get(1) * 255), (int)(c.Get(2) * 255));
            var s = new StringBuilder("{w:1}{s:" + colour + "}");
            // Maps page coordinates to the tile in page units: x measured from the left edge, y
            // measured down from the top. For example, with r (100,700,200,750), the point
            // (150,720) becomes "50,30 ".
            Func<double, double, string> pt = (x, y) => N(x - r.x1) + "," + N(r.y2 - y) + " ";
            Obj d = a.GetSDFObj();
            switch (a.GetType())
            {
                case Annot.Type.e_Line:
                    Obj l = d.FindObj("L");
                    // Only an L with exactly four numbers adds a segment; otherwise the string
                    // holds only its prefix.
                    if (l != null && l.Size() == 4) s.Append("M" + pt(l.GetAt(0).GetNumber(), l.GetAt(1).GetNumber()) + "L" + pt(l.GetAt(2).GetNumber(), l.GetAt(3).GetNumber()));
                    break;
                case Annot.Type.e_Ink:
                    Obj ink = d.FindObj("InkList");
                    for (int p = 0; ink != null && p < ink.Size(); p++)
                    {
                        Obj path = ink.GetAt(p);
                        // Each path starts with M, and its later pairs use L; an odd trailing
                        // number is ignored.
                        for (int k = 0; k + 1 < path.Size(); k += 2)
                            s.Append((k == 0 ? "M" : "L") + pt(path.GetAt(k).GetNumber(), path.GetAt(k + 1).GetNumber()));
                    }
                    break;
                case Annot.Type.e_Highlight:
                    // The fill puts an alpha byte of 0x80 in front of the stroke's RGB, and the
                    // case then falls through to draw the rectangle.
                    s.Append("{f:#80" + colour.Substring(1) + "}");
                    goto default;
                default:
                    // Every type other than line and ink is drawn as the outline of its whole
                    // rectangle.
                    s.Append("M0,0 H" + N(r.Width()) + " V" + N(r.Height()) + " H0 z");
                    break;
            }
            return s.ToString();
        }
    }

    /// <summary>One page of the viewer: the sheet (tile host) and the annotation host above it.</summary>
    public class TilingPage
    {
        public TilingPage(int page_num, Rect box, double left, double top, double zoom)
        {
            PageNum = page_num;
            Box = box;
            Left = left;
            Top = top;
            // The page size at this zoom; PDFViewWPF.Layout uses it to place the next page and to
            // size the canvas.
            Width = box.Width() * zoom;
            Height = box.Height() * zoom;
            TileHost = new Canvas { Width = Width, Height = Height, Background = Brushes.White };
            // ClipToBounds keeps annotation tiles from drawing past the page edge.
            AnnotationHost = new Canvas { Width = Width, Height = Height, ClipToBounds = true };
            foreach (Canvas c in new[] { TileHost, AnnotationHost })
            {
                // Both canvases share one position, so the annotation host lies exactly over the
                // page sheet.
                Canvas.SetLeft(c, left);
                Canvas.SetTop(c, top);
            }
        }

        public int PageNum { get; private set; }
        /// <summary>The page's crop box (page space).</summary>
        public Rect Box { get; private set; }
        public double Left { get; private set; }
        public double Top { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
        public Canvas TileHost { get; private set; }
        public Canvas AnnotationHost { get; private set; }
    }

    /// <summary>Blends an annotation over the page under it with a pixel shader (multiply).</summary>
    public class BlendEffect : ShaderEffect
    {
        /// <summary>
        /// Input is bound to sampler register 0 and BlendInput to register 1, the order in which
        /// the shader reads them.
        /// </summary>
        public static readonly DependencyProperty InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(BlendEffect), 0);
        public static readonly DependencyProperty BlendInputProperty = RegisterPixelShaderSamplerProperty("BlendInput", typeof(BlendEffect), 1);

        public Brush Input
        {
            get { return (Brush)GetValue(InputProperty); }
            set { SetValue(InputProperty, value); }
        }

        public Brush BlendInput
        {
            get { return (Brush)GetValue(BlendInputProperty); }
            set { SetValue(BlendInputProperty, value); }
        }

        public void SetShader(PixelShader shader)
        {
            // After the shader is replaced, UpdateShaderValue pushes both current inputs to it, so
            // the new shader starts with the same samplers.
            PixelShader = shader;
            UpdateShaderValue(InputProperty);
            UpdateShaderValue(BlendInputProperty);
        }
    }
}
