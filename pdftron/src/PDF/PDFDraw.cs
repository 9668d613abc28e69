using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using pdftron.SDF;

namespace pdftron.PDF
{
    /// <summary>
    /// PDFDraw is used to convert PDF pages to their raster representations that can
    /// be saved to or stored in memory buffers.
    /// </summary>
    public partial class PDFDraw : IDisposable
    {
        /// <summary>
        /// Exports the given page to a file
        /// </summary>
        /// <param name="page">The page to export.</param>
        /// <param name="filename">The destination file path as either an absolute path or a path that is relative to the current directory.</param>
        public void Export(Page page, string filename)
        {
            // PNG is the default format when none is given.
            Export(page, filename, "PNG");
        }

        /// <summary>
        /// Exports the given page to a file
        /// </summary>
        /// <param name="page">The page to export.</param>
        /// <param name="filename">The destination file path as either an absolute path or a path that is relative to the current directory.</param>
        /// <param name="format">The second parameters specifies the output format. It can be one of "PNG", "TIFF", "JPEG", or "RAW".</param>
        public void Export(Page page, string filename, string format)
        {
            // Passes null for the final argument, leaving its behavior to the full overload.
            Export(page, filename, format, null);
        }

		internal unsafe nortezo.PDF.PDFDraw* mp_imp = default(nortezo.PDF.PDFDraw*);
		/// <summary>
		/// Held so the managed object behind the native context is not collected while native code
		/// may still use it.
		/// </summary>
		internal object mp_ctx_keep_alive = null; // Keep a reference to the C# object (backing the C++ native ctx) for the entire lifetime of this C# object.
		internal bool m_page_transparent;

		#region IDisposable Members
		/// <exclude/>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
            // On the finalizer path only native resources are freed, because other managed objects
            // may already be finalized.
            if (!disposing)
            {
                this.DestroyNative();
            }
            else
                this.Destroy();
		}

        ~PDFDraw()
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
            // Prevents the finalizer from releasing native resources a second time after Destroy.
            System.GC.SuppressFinalize(this);
        }
		#endregion // IDisposable Members
    }
}
