using System.Collections.Generic;

namespace pdftron.PDF
{
	/// <summary>A set of page numbers (1-based).</summary>
	public class PageSet
	{
		internal readonly List<int> m_pages = new List<int>();

		public PageSet(int one_page) { AddPage(one_page); }

		public void AddPage(int one_page) { m_pages.Add(one_page); }
	}

	public partial class Stamper
	{
		private SizeType m_size_type;
		private double m_a, m_b;
		private HorizontalAlignment m_halign = HorizontalAlignment.e_horizontal_center;
		private VerticalAlignment m_valign = VerticalAlignment.e_vertical_center;
		private double m_x, m_y;
		private double m_opacity = 1;
		private double[] m_color = { 0, 0, 0 };
		private bool m_as_background;

		/// <summary>
		/// A stamper: e_relative_scale sizes the stamp to a (width) and b (height) fractions of the
		/// page, e_absolute_size to a by b points, e_font_size sets text to a points.
		/// </summary>
		public unsafe Stamper(SizeType size_type, double a, double b)
		{
			m_size_type = size_type;
			m_a = a;
			m_b = b;
			mp_imp = nortezo.Native.Of<nortezo.PDF.Stamper>(this);
		}

		public void SetAlignment(HorizontalAlignment horizontal_alignment, VerticalAlignment vertical_alignment)
		{
			m_halign = horizontal_alignment;
			m_valign = vertical_alignment;
		}

		/// <summary>Offset of the stamp from its aligned place, in points.</summary>
		public void SetPosition(double horizontal_distance, double vertical_distance)
		{
			m_x = horizontal_distance;
			m_y = vertical_distance;
		}

		public void SetFontColor(ColorPt font_color) { m_color = new[] { font_color.Get(0), font_color.Get(1), font_color.Get(2) }; }

		/// <summary>Where a stamp of width w and height h goes on page: its lower left corner.</summary>
		private void Place(Page page, double w, double h, out double x, out double y)
		{
			Rect box = page.GetCropBox();
			box.Normalize();
			x = box.x1 + ((int)m_halign + 1) * (box.Width() - w) / 2 + m_x;
			y = box.y1 + ((int)m_valign + 1) * (box.Height() - h) / 2 + m_y;
		}

		/// <summary>Stamp size: relative to the page box, absolute, or (for text) from the font size.</summary>
		private void Size(Page page, double natural_w, double natural_h, out double w, out double h)
		{
			Rect box = page.GetCropBox();
			double s;
			if (m_size_type == SizeType.e_relative_scale) s = System.Math.Min(box.Width() * m_a / natural_w, box.Height() * m_b / natural_h);
			else if (m_size_type == SizeType.e_absolute_size) s = System.Math.Min(m_a / natural_w, m_b / natural_h);
			else s = 1;
			w = natural_w * s;
			h = natural_h * s;
		}

		public unsafe void StampText(PDFDoc dest_doc, string src_txt, PageSet dest_pages)
		{
			double tw, th;
			nortezo.PDF.Content.MeasureText(src_txt, 12, out tw, out th);
			foreach (int n in dest_pages.m_pages)
			{
				Page page = dest_doc.GetPage(n);
				if (page == null) continue;
				double w, h, x, y;
				Size(page, tw, th, out w, out h);
				double size = m_size_type == SizeType.e_font_size ? m_a : 12 * w / tw;
				nortezo.PDF.Content.MeasureText(src_txt, size, out w, out h);
				Place(page, w, h, out x, out y);
				nortezo.PDF.Content.StampText(page.mp_imp, src_txt, size, x, y + h * 0.2, m_color[0], m_color[1], m_color[2], m_opacity, m_as_background);
			}
		}

		public void StampImage(PDFDoc dest_doc, Image src_img, PageSet dest_pages)
		{
			foreach (int n in dest_pages.m_pages)
			{
				Page page = dest_doc.GetPage(n);
				if (page == null) continue;
				double w, h, x, y;
				Size(page, src_img.GetImageWidth(), src_img.GetImageHeight(), out w, out h);
				Place(page, w, h, out x, out y);
				var writer = new ElementWriter();
				writer.Begin(page, m_as_background ? ElementWriter.WriteMode.e_underlay : ElementWriter.WriteMode.e_overlay);
				writer.WriteElement(new ElementBuilder().CreateImage(src_img, x, y, w, h));
				writer.End();
			}
		}

		private unsafe void ewn()
		{
			nortezo.Native.Free(mp_imp);
			mp_imp = null;
		}
	}
}
