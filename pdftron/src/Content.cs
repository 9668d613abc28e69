/*
 * Implements PDF font, image and page-content classes over lower-level Content and Images calls
 * and native handles. An Element wraps one ElemState. ElementBuilder creates these states, and
 * ElementWriter passes each one to the content being written between a Begin and an End.
 * ElementReader reads a page's or stream's states as a list and hands them out one at a time. Each
 * wrapper returned carries the keep-alive object of the document, page or stream it came from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using pdftron.Common;
using nortezo.SDF;
using nortezo.PDF;

namespace pdftron
{
	namespace PDF
	{
		public partial class ColorSpace
		{
			public static unsafe ColorSpace CreateDeviceGray() { return new ColorSpace(Eng.Wrap(Images.ColorSpaceName("DeviceGray")), null); }
		}

		public partial class Font
		{
			/// <summary>
			/// Create indexes this array by the integer value of StandardType1Font, so entry n
			/// names the font for value n; the 14 names must keep that order.
			/// </summary>
			private static readonly string[] s_std = {
				"Times-Roman", "Times-Bold", "Times-Italic", "Times-BoldItalic", "Helvetica", "Helvetica-Bold", "Helvetica-Oblique",
				"Helvetica-BoldOblique", "Courier", "Courier-Bold", "Courier-Oblique", "Courier-BoldOblique", "Symbol", "ZapfDingbats" };

			/// <summary>One of the 14 standard Type 1 fonts, added to doc.</summary>
			public static unsafe Font Create(SDF.SDFDoc doc, StandardType1Font type)
			{
				return new Font(Content.StandardFont(doc.mp_doc, s_std[(int)type]), doc.mp_keep_alive);
			}

			public unsafe SDF.Obj GetSDFObj() { return new SDF.Obj(mp_obj, mp_keep_alive); }

			public string GetName()
			{
				SDF.Obj n = GetSDFObj().FindObj("BaseFont");
				// A font dictionary without BaseFont gives an empty name rather than null.
				return n == null ? "" : n.GetName();
			}

			/// <summary>The character codes of the font: FirstChar to LastChar, or 0 to 255 when it gives none.</summary>
			public unsafe FontCharCodeIterator GetCharCodeIterator()
			{
				SDF.Obj first = GetSDFObj().FindObj("FirstChar"), last = GetSDFObj().FindObj("LastChar");
				// The end is exclusive: FirstChar 32 and LastChar 126 give codes 32 to 126 with an
				// end of 127. A missing FirstChar starts at 0, and a missing LastChar ends at 256,
				// so 255 is the last code.
				return new FontCharCodeIterator(first == null ? 0 : (int)first.GetNumber(), last == null ? 256 : (int)last.GetNumber() + 1, mp_keep_alive);
			}
		}

		public partial class Image
		{
			internal static unsafe Image Wrap(nortezo.SDF.Obj* xobj, object keep_alive)
			{
				// The XObject pointer itself is used as the image handle.
				return new Image { mp_imp = (nortezo.PDF.Image*)xobj, mp_keep_alive = keep_alive };
			}

			public static unsafe Image Create(SDF.SDFDoc doc, Stream stream, SDF.Obj encoder_hints)
			{
				return Wrap(Images.FromStream(doc.mp_doc, stream), doc.mp_keep_alive);
			}

			public static Image Create(SDF.SDFDoc doc, Filters.Filter stream, SDF.Obj encoder_hints)
			{
				// The filter, byte-array and file overloads all put their data in a stream and end
				// in the stream overload, which makes the image from it.
				return Create(doc, new MemoryStream(new Filters.FilterReader(stream).ReadAll()), encoder_hints);
			}

			public static Image Create(SDF.SDFDoc doc, byte[] image_data, SDF.Obj encoder_hints)
			{
				return Create(doc, new MemoryStream(image_data), encoder_hints);
			}

			public static Image Create(SDF.SDFDoc doc, string filename, SDF.Obj encoder_hints)
			{
				// The file is open only for the call and is closed when Create returns.
				using (var s = File.OpenRead(filename)) return Create(doc, s, encoder_hints);
			}

			public static unsafe Image Create(SDF.SDFDoc doc, System.Drawing.Bitmap bitmap, SDF.Obj encoder_hints)
			{
				return Wrap(Images.FromBitmap(doc.mp_doc, bitmap), doc.mp_keep_alive);
			}

			/// <summary>An image of raw samples (rows of width * components * bpc bits).</summary>
			public static unsafe Image Create(SDF.SDFDoc doc, byte[] image_data, int width, int height, int bpc, ColorSpace color_space, SDF.Obj encoder_hints)
			{
				// Without a color space, the samples are taken as DeviceGray.
				var cs = color_space ?? ColorSpace.CreateDeviceGray();
				return Wrap(Images.FromSamples(doc.mp_doc, image_data, width, height, bpc, Eng.Item(cs.mp_obj), false), doc.mp_keep_alive);
			}

			public static Image Create(SDF.SDFDoc doc, Filters.FilterReader image_data, int width, int height, int bpc, ColorSpace color_space, SDF.Obj encoder_hints)
			{
				return Create(doc, image_data.ReadAll(), width, height, bpc, color_space, encoder_hints);
			}

			public static unsafe Image CreateImageMask(SDF.SDFDoc doc, byte[] image_data, int width, int height, SDF.Obj encoder_hints)
			{
				// A mask always has one bit per sample and no color space; the last argument marks
				// it as a mask.
				return Wrap(Images.FromSamples(doc.mp_doc, image_data, width, height, 1, null, true), doc.mp_keep_alive);
			}

			public static Image CreateImageMask(SDF.SDFDoc doc, Filters.FilterReader image_data, int width, int height, SDF.Obj encoder_hints)
			{
				return CreateImageMask(doc, image_data.ReadAll(), width, height, encoder_hints);
			}

			public static Image CreateSoftMask(SDF.SDFDoc doc, byte[] image_data, int width, int height, int bpc, SDF.Obj encoder_hints)
			{
				// A soft mask is a grayscale image of the given bit depth.
				return Create(doc, image_data, width, height, bpc, ColorSpace.CreateDeviceGray(), encoder_hints);
			}

			public static Image CreateSoftMask(SDF.SDFDoc doc, Filters.FilterReader image_data, int width, int height, int bpc, SDF.Obj encoder_hints)
			{
				return CreateSoftMask(doc, image_data.ReadAll(), width, height, bpc, encoder_hints);
			}

			public unsafe SDF.Obj GetSDFObj() { return new SDF.Obj((nortezo.SDF.Obj*)mp_imp, mp_keep_alive); }
			/// <summary>
			/// Width and height are the image dictionary's Width and Height numbers, truncated to
			/// int.
			/// </summary>
			public int GetImageWidth() { return (int)GetSDFObj().FindObj("Width").GetNumber(); }
			public int GetImageHeight() { return (int)GetSDFObj().FindObj("Height").GetNumber(); }

			private unsafe void ewl()
			{
				mp_imp = null;
				mp_keep_alive = null;
			}
		}

		/// <summary>One element of page content: a path, text, an image or a form.</summary>
		public class Element
		{
			internal ElemState m_state;
			internal object mp_keep_alive;

			internal Element(ElemState state, object keep_alive)
			{
				m_state = state;
				mp_keep_alive = keep_alive;
			}

			public enum Type
			{
				e_null = 0, e_path = 1, e_text_begin = 2, e_text = 3, e_text_new_line = 4, e_text_end = 5, e_image = 6,
				e_inline_image = 7, e_shading = 8, e_form = 9, e_group_begin = 10, e_group_end = 11,
				e_marked_content_begin = 12, e_marked_content_end = 13, e_marked_content_point = 14
			};

			/// <summary>
			/// Hides object.GetType. The stored number maps onto Type: 6 is e_image, and 2, 3 and 5
			/// are the text begin, run and end states that ElementBuilder creates.
			/// </summary>
			public new Type GetType() { return (Type)m_state.Type; }

			/// <summary>The image or form XObject of an image or form element.</summary>
			public unsafe SDF.Obj GetXObject() { return m_state.XObject == null ? null : new SDF.Obj(Eng.Wrap(m_state.XObject), mp_keep_alive); }

			/// <summary>The text of a text element (its string bytes as characters).</summary>
			public string GetTextString() { return m_state.Text; }

			public double GetFontSize() { return m_state.FontSize; }

			/// <summary>
			/// Null when the element has no font, as for images; the font shares the element's
			/// keep-alive.
			/// </summary>
			public unsafe Font GetFont() { return m_state.Font == null ? null : new Font(Eng.Wrap(m_state.Font), mp_keep_alive); }

			/// <summary>The character codes of a text element, each with its position in the run.</summary>
			public unsafe CharIterator GetCharIterator() { return new CharIterator(m_state.Text ?? "", this) { m_state = m_state }; }
		}

		public partial class CharIterator
		{
			internal string m_text;
			internal ElemState m_state;

			internal unsafe CharIterator(string text, object keep_alive)
			{
				m_text = text;
				// Allocates a 112-byte block. The iterator at byte 56 of it gets the text length
				// as its index, while Next and Current move and read the index at the block's
				// start.
				mp_imp = (WrapCharIterator*)Module1.@new(112u);
				var end = (nortezo.PDF.CharIterator*)((byte*)mp_imp + 56);
				end->index = text.Length;
			}

			public unsafe void Next() { ((nortezo.PDF.CharIterator*)mp_imp)->index++; }

			/// <summary>The current character: its code and its position in the text run.</summary>
			public unsafe CharData Current()
			{
				int i = ((nortezo.PDF.CharIterator*)mp_imp)->index;
				var d = new CharData { mp_imp = (nortezo.PDF.CharData*)Module1.@new(32u) };
				d.char_code = m_text[i];
				// x is the width of the run up to this character: the sum of each earlier
				// character's advance, scaled by the font size over 1000. With size 12 and two
				// earlier characters of advance 500, x = 2 × 500 × 12 / 1000 = 12.
				for (int k = 0; k < i; k++) d.x += Content.Advance(m_state.Font, m_text[k]) * m_state.FontSize / 1000;
				// Each character counts as one byte, since its code is taken from one character of
				// the text.
				d.bytes = 1;
				return d;
			}
		}

		public partial class FontCharCodeIterator
		{
			internal unsafe FontCharCodeIterator(int first, int end, object keep_alive)
			{
				// A 16-byte block holds two iterators: the first at its start, whose index Next
				// and Current use, and the end at byte 8.
				mp_imp = (WrapFontCharCodeIterator*)Module1.@new(16u);
				((nortezo.PDF.FontCharCodeIterator*)mp_imp)->index = first;
				((nortezo.PDF.FontCharCodeIterator*)((byte*)mp_imp + 8))->index = end;
				mp_keep_alive = keep_alive;
			}

			public unsafe void Next() { ((nortezo.PDF.FontCharCodeIterator*)mp_imp)->index++; }
			public unsafe int Current() { return ((nortezo.PDF.FontCharCodeIterator*)mp_imp)->index; }
		}

		public partial class ElementBuilder
		{
			/// <summary>
			/// Identity text matrix; SetTextMatrix replaces it and Reset restores it.
			/// </summary>
			private double[] m_text_mtx = { 1, 0, 0, 1, 0, 0 };
			/// <summary>
			/// Holds the font and size of the last CreateTextBegin or CreateTextRun that was given
			/// a font; runs made without a font take theirs from here.
			/// </summary>
			private ElemState m_font = new ElemState();

			public unsafe ElementBuilder() { mp_imp = nortezo.Native.Of<nortezo.PDF.ElementBuilder>(this); }

			/// <summary>An image element placed at (x, y) with the given width and height.</summary>
			public Element CreateImage(Image img, double x, double y, double hscale, double vscale)
			{
				// Scales the image's unit square to hscale by vscale and moves it to (x, y). With
				// 200, 100, 72 and 600, its corner (1, 1) lands at (200 + 72, 100 + 600) = (272,
				// 700).
				return CreateImage(img, new Matrix2D(hscale, 0, 0, vscale, x, y));
			}

			public unsafe Element CreateImage(Image img, Matrix2D mtx)
			{
				var e = new ElemState { Type = 6, XObject = Eng.Item(img.mp_imp) };
				e.Ctm = new[] { mtx.m_a, mtx.m_b, mtx.m_c, mtx.m_d, mtx.m_h, mtx.m_v };
				return new Element(e, img.mp_keep_alive);
			}

			public unsafe Element CreateTextBegin(Font font, double font_size)
			{
				m_font = new ElemState { Type = 2, Font = Eng.Item(font.mp_obj), FontSize = font_size };
				return new Element(m_font, font.mp_keep_alive);
			}

			/// <summary>
			/// Leaves the stored font unchanged, so later runs keep the last font set.
			/// </summary>
			public Element CreateTextBegin() { return new Element(new ElemState { Type = 2 }, null); }

			/// <summary>A text run in the font of the last CreateTextBegin, at the text position set by SetTextMatrix.</summary>
			public Element CreateTextRun(string text)
			{
				// The matrix is cloned, so a later SetTextMatrix does not move runs already made.
				return new Element(new ElemState { Type = 3, Text = text, Font = m_font.Font, FontSize = m_font.FontSize, Ctm = (double[])m_text_mtx.Clone() }, null);
			}

			public unsafe Element CreateTextRun(string text, Font font, double font_size)
			{
				m_font = new ElemState { Type = 2, Font = Eng.Item(font.mp_obj), FontSize = font_size };
				return CreateTextRun(text);
			}

			public void SetTextMatrix(double a, double b, double c, double d, double h, double v)
			{
				m_text_mtx = new[] { a, b, c, d, h, v };
			}

			public Element CreateTextEnd() { return new Element(new ElemState { Type = 5 }, null); }

			public void Reset() { m_text_mtx = new double[] { 1, 0, 0, 1, 0, 0 }; m_font = new ElemState(); }

			private unsafe void _DisposeAux() { nortezo.Native.Free(mp_imp); mp_imp = null; }
			private void _Destroy() { _DisposeAux(); }
		}

		public partial class ElementWriter
		{
			private WriterState m_state;

			public unsafe ElementWriter() { mp_imp = nortezo.Native.Of<nortezo.PDF.ElementWriter>(this); }

			/// <summary>Starts writing page content, under, over or in place of what the page has.</summary>
			public unsafe void Begin(Page page, WriteMode placement, bool page_coord_sys, bool compress, SDF.Obj resources)
			{
				// The page's content is opened with the placement as an integer. Only the page's
				// keep-alive is kept, in a field apart from the one the form and stream overloads
				// set.
				m_state = nortezo.PDF.Content.BeginPage(page.mp_imp, (int)placement);
				mp_page_keep_alive = page.mp_keep_alive;
			}

			/// <summary>Starts writing a new form XObject of doc; End returns it.</summary>
			public unsafe void Begin(SDF.SDFDoc doc, bool compress)
			{
				m_state = nortezo.PDF.Content.BeginForm(doc.mp_doc);
				mp_keep_alive = doc.mp_keep_alive;
			}

			/// <summary>Starts replacing the content of an existing stream.</summary>
			public unsafe void Begin(SDF.Obj stream_obj_to_update, bool compress, SDF.Obj resources)
			{
				m_state = nortezo.PDF.Content.BeginStream(stream_obj_to_update.mp_imp);
				mp_keep_alive = stream_obj_to_update.mp_keep_alive;
			}

			/// <summary>
			/// Needs a Begin first; after End the state is null until the next Begin.
			/// </summary>
			public void WriteElement(Element element) { nortezo.PDF.Content.Write(m_state, element.m_state); }

			/// <summary>Finishes writing; returns the written form or stream (null for a page).</summary>
			public unsafe SDF.Obj End()
			{
				nortezo.SDF.Obj* o = nortezo.PDF.Content.End(m_state);
				// A page gives no object back, so End returns null for it.
				m_state = null;
				return o != null ? new SDF.Obj(o, mp_keep_alive) : null;
			}

			private unsafe void _DisposeAux() { nortezo.Native.Free(mp_imp); mp_imp = null; }
			private void _Destroy() { m_state = null; _DisposeAux(); }
		}

		public partial class ElementReader
		{
			private List<ElemState> m_elems;
			private int m_next;

			public unsafe ElementReader() { mp_imp = nortezo.Native.Of<nortezo.PDF.ElementReader>(this); }

			public unsafe void Begin(Page page, OCG.Context ctx)
			{
				// The whole content is read at Begin; Next only steps through the list.
				m_elems = nortezo.PDF.Content.Read(page.mp_imp);
				m_next = 0;
				mp_page_keep_alive = page.mp_keep_alive;
				mp_ocg_ctx_keep_alive = ctx;
			}

			/// <summary>Reads a content stream (a form XObject) that carries its own resources.</summary>
			public unsafe void Begin(SDF.Obj content_stream, SDF.Obj resource_dict, OCG.Context ctx)
			{
				m_elems = nortezo.PDF.Content.Read(content_stream.mp_imp);
				m_next = 0;
				mp_keep_alive = content_stream.mp_keep_alive;
				mp_ocg_ctx_keep_alive = ctx;
			}

			/// <summary>The next element, or null at the end.</summary>
			public Element Next()
			{
				// Each call wraps the next state in a new Element, with the page's keep-alive when
				// there is one and the stream's otherwise. Past the end, or after End, it returns
				// null.
				return m_elems != null && m_next < m_elems.Count ? new Element(m_elems[m_next++], mp_page_keep_alive ?? mp_keep_alive) : null;
			}

			public bool End()
			{
				// Dropping the list makes Next return null; End reports true in every case.
				m_elems = null;
				return true;
			}

			private unsafe void _DisposeAux() { nortezo.Native.Free(mp_imp); mp_imp = null; }
			private void _Destroy() { m_elems = null; _DisposeAux(); }
		}
	}
}
