using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace pdftron.PDF
{
	public partial class PDFView
	{
		private double m_zoom = 1.0;
		private Color m_page_color = Color.White;

		/// <summary>Shows doc in the view (the engine's renderer is a stand-in: pages are drawn as blank sheets).</summary>
		public unsafe void SetDoc(PDFDoc doc)
		{
			mp_keep_alive1 = doc;
			GetImpl();
			Invalidate();
		}

		public void SetZoom(double zoom)
		{
			m_zoom = zoom;
			Invalidate();
		}

		public double GetZoom() { return m_zoom; }

		/// <summary>Page space to device space of page page_num (the current page when -1): scaled by the zoom, y flipped.</summary>
		public Matrix GetDeviceTransform(int page_num)
		{
			PDFDoc doc = GetDoc();
			if (doc == null || doc.GetPageCount() == 0) return new Matrix();
			Rect box = doc.GetPage(page_num < 1 ? 1 : page_num).GetCropBox();
			return new Matrix((float)m_zoom, 0, 0, (float)-m_zoom, (float)(-box.x1 * m_zoom), (float)(box.y2 * m_zoom));
		}

		public void ClearSelection()
		{
			_ms_start_x = _ms_start_y = _ms_cur_x = _ms_cur_y = 0;
			Invalidate();
		}

		public void SetBackgroundColor(Color c) { Invalidate(); }

		public void SetDefaultPageColor(Color c)
		{
			m_page_color = c;
			Invalidate();
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			PDFDoc doc = GetDoc();
			if (doc == null || doc.GetPageCount() == 0) return;
			Rect box = doc.GetPage(1).GetCropBox();
			using (var b = new SolidBrush(m_page_color))
				e.Graphics.FillRectangle(b, 0, 0, (float)(box.Width() * m_zoom), (float)(box.Height() * m_zoom));
			unsafe
			{
				if (mp_draw_timer != null) mp_draw_timer->m_done = true;
			}
		}

		internal unsafe void ImplInit()
		{
			mp_imp = nortezo.Native.Of<nortezo.PDF.PDFView>(this);
			mp_draw_timer = (DrawTimer*)Module1.@new(8u);
		}

		/// <summary>Lets go of the document; with release_native the native view is freed too.</summary>
		internal unsafe void Close(bool release_native)
		{
			mp_keep_alive1 = null;
			mp_keep_alive2 = null;
			if (release_native && mp_imp != null)
			{
				nortezo.Native.Free(mp_imp);
				Module1.delete(mp_draw_timer);
				mp_imp = null;
				mp_draw_timer = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposed) Close(true);
			disposed = true;
			base.Dispose(disposing);
		}

		public partial class Selection
		{
			protected virtual unsafe void Dispose(bool disposing)
			{
				mp_imp = null;
				mp_keep_alive = null;
			}
		}
	}
}
