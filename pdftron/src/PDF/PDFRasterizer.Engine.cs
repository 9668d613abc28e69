using pdftron.Common;

namespace pdftron.PDF
{
	public partial class PDFRasterizer
	{
		private unsafe void Init(Type type)
		{
			mp_imp = nortezo.Native.Of<nortezo.PDF.PDFRasterizer>(this);
		}

		/// <summary>Fills out_image_buffer with the page drawn by the engine (its renderer is a stand-in).</summary>
		public unsafe void Rasterize(Page page, byte[] out_image_buffer, int width, int height, int stride, int num_comps, bool demult, Matrix2D device_mtx, Rect clip)
		{
			nortezo.PDF.Render.Rasterize(page.mp_imp, out_image_buffer, width, height, stride, num_comps);
		}

		private unsafe void DestroyNative()
		{
			nortezo.Native.Free(mp_imp);
			mp_imp = null;
		}

		private void Destroy()
		{
			mp_ctx_keep_alive = null;
			DestroyNative();
		}
	}

	public partial class PDFDraw
	{
		public unsafe PDFDraw() { mp_imp = nortezo.Native.Of<nortezo.PDF.PDFDraw>(this); }

		/// <summary>Writes the page drawn by the engine to an image file in the given format.</summary>
		public unsafe void Export(Page page, string filename, string format, SDF.Obj encoder_params)
		{
			nortezo.PDF.Render.Export(page.mp_imp, filename, format);
		}

		private unsafe void DestroyNative()
		{
			nortezo.Native.Free(mp_imp);
			mp_imp = null;
		}

		private void Destroy()
		{
			mp_ctx_keep_alive = null;
			DestroyNative();
		}
	}
}
