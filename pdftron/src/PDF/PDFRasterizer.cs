using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using pdftron.Common;

namespace pdftron.PDF
{
    public partial class PDFRasterizer : IDisposable
    {
    	#region PDFRasterizerType
		public enum Type
        {
            /// <summary>
            /// Numeric values are explicit and may cross to native code, so they should stay fixed.
            /// </summary>
            e_GDIPlus = 1,
            e_BuiltIn = 0,
        }
        #endregion //PDFRasterizerType

        #region ColorPostProcessMode
		/// <summary>
		/// Values are explicit and may be passed to native code as integers; keep them stable.
		/// </summary>
		public enum ColorPostProcessMode
        {
            e_postprocess_invert = 1,
            e_postprocess_none = 0,
        }
		#endregion //ColorPostProcessMode

        #region OverrpintPreviewMode
		/// <summary>
		/// e_op_pdfx_on is 2, not a flag bit; the modes are exclusive values.
		/// </summary>
		public enum OverprintPreviewMode
        {
            e_op_pdfx_on = 2,
            e_op_on = 1,
            e_op_off = 0,
        }
		#endregion //OverprintPreviewMode

        /// <param name="type">The type of PDFRasterizer object. Leaving it default to e_BuiltIn should work on all windows devices.</param>
        public unsafe PDFRasterizer(PDFRasterizer.Type type)
        {
            Init(type);
        }

        /// <summary>
        /// The default constructor initializes with e_BuiltIn rasterizer. Other options is e_GDIPlus which uses the built in GDIPlus libraries for rasterization.
        /// </summary>
        public unsafe PDFRasterizer()
        {
            // Same as calling PDFRasterizer(Type.e_BuiltIn).
            Init(Type.e_BuiltIn);
        }

        /// <summary>
        /// NET specific call - Renders the page into a newly allocated pixel buffer
        /// </summary>
        /// <param name="page">The page to render</param>
        /// <param name="width">The width of the output image.</param>
        /// <param name="height">The height of the output image.</param>
        /// <param name="stride">Bitmap stride is the difference in bytes between the beginning of one row of Bitmap data and the next. </param>
        /// <param name="num_comps">The number of bytes used to represent a color of a single pixel. Currently acceptable values are 4 (RGBA) and 3 (RGB) </param>
        /// <param name="demult">Premult vs Postmult. Set to 'true' for premultiplied alpha (associated).</param>
        /// <param name="device_mtx">Device matrix to specify user specified rotation and mirroring.</param>
        public byte[] Rasterize(Page page, int width, int height, int stride, int num_comps, [MarshalAs(UnmanagedType.U1)]bool demult, Matrix2D device_mtx)
        {
            // The buffer holds height rows of the larger of stride and width * num_comps bytes;
            // e.g. 100 x 50 at 4 components with a packed stride gives 20000
            // bytes. The product is int arithmetic
            // and can overflow for very large images.
            byte[] out_pixel_buffer = new byte[Math.Max(stride, width * num_comps) * height];
            Rasterize(page, out_pixel_buffer, width, height, stride, num_comps, demult, device_mtx, null);
            return out_pixel_buffer;
        }

        /// <summary>
        /// NET specific call - Renders the page into a newly allocated pixel buffer
        /// </summary>
        /// <param name="page">The page to render</param>
        /// <param name="width">The width of the output image.</param>
        /// <param name="height">The height of the output image.</param>
        /// <param name="stride">Bitmap stride is the difference in bytes between the beginning of one row of Bitmap data and the next. </param>
        /// <param name="num_comps">The number of bytes used to represent a color of a single pixel. Currently acceptable values are 4 (RGBA) and 3 (RGB) </param>
        /// <param name="demult">Premult vs Postmult. Set to 'true' for premultiplied alpha (associated).</param>
        /// <param name="device_mtx">Device matrix to specify user specified rotation and mirroring.</param>
        /// <param name="clip">Specify which rect to render. If null, renders the entire page.</param>
        public byte[] Rasterize(Page page, int width, int height, int stride, int num_comps, [MarshalAs(UnmanagedType.U1)]bool demult, Matrix2D device_mtx, Rect clip)
        {
            // Same sizing as the overload without clip; the buffer covers the full width and
            // height even when clip selects a smaller region.
            byte[] out_pixel_buffer = new byte[Math.Max(stride, width * num_comps) * height];
            Rasterize(page, out_pixel_buffer, width, height, stride, num_comps, demult, device_mtx, clip);
            return out_pixel_buffer;
        }

        /// <summary>
        /// NET specific call - Renders the page into the given pixel buffer
        /// </summary>
        /// <param name="page">The page to render</param>
        /// <param name="out_image_buffer">The output buffer to which image bytes will be written. The user must allocate up to width * height * num_comps amount of memory BEFORE this call. </param>
        /// <param name="width">The width of the output image.</param>
        /// <param name="height">The height of the output image.</param>
        /// <param name="stride">Bitmap stride is the difference in bytes between the beginning of one row of Bitmap data and the next. </param>
        /// <param name="num_comps">The number of bytes used to represent a color of a single pixel. Currently acceptable values are 4 (RGBA) and 3 (RGB) </param>
        /// <param name="demult">Premult vs Postmult. Set to 'true' for premultiplied alpha (associated).</param>
        /// <param name="device_mtx">Device matrix to specify user specified rotation and mirroring.</param>
        public void Rasterize(Page page, byte[] out_image_buffer, int width, int height, int stride, int num_comps, [MarshalAs(UnmanagedType.U1)]bool demult, Matrix2D device_mtx)
        {
            // A null clip renders the entire page.
            Rasterize(page, out_image_buffer, width, height, stride, num_comps, demult, device_mtx, null);
        }

		internal unsafe nortezo.PDF.PDFRasterizer* mp_imp = default(nortezo.PDF.PDFRasterizer*);
		/// <summary>
		/// Held so the managed object behind the native context is not collected while native code
		/// may still reach it.
		/// </summary>
		internal object mp_ctx_keep_alive = null; // Keep a reference to the C# object (backing the C++ native ctx) for the entire lifetime of this C# object.
		/// <summary>
		/// Volatile so a cancel flag set from another thread is seen by a render in progress
		/// without a lock.
		/// </summary>
		internal volatile bool mp_cancel;

		#region IDisposable Members
		/// <exclude/>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// On the finalizer path other managed objects may already be finalized, so only native
			// memory is released; the explicit Dispose path runs the full Destroy.
			if (!disposing)
			{
				this.DestroyNative();
			}
			else
				this.Destroy();
		}

        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~PDFRasterizer()
        {
            Dispose(false);
        }

        /// <summary>
        /// Closes and frees the native CoreSDK objects. Represents the Dispose() method on an IDisposable interface.
        /// Use this method to reclaim memory and other resources used by an instance of this class.
        /// After calling Dispose() on an object the reference if invalidated.
        /// </summary>
        public void Dispose()
        {
            // Multiple calls to Dispose are allowed.
            Dispose(true);
            // Stops the finalizer from running a second release after Destroy has already freed
            // the native object.
            System.GC.SuppressFinalize(this);
        }
        #endregion // IDisposable Members
    }
}
