/*
 * Wraps native PDFDC and PDFDCEX objects held through the mp_imp pointer, whose memory both
 * classes pass to Module1.delete when disposed. The PDFDC constructor allocates a 72-byte block,
 * passes it to Module1.bjv and stores the result. Begin and BeginHDC forward to their
 * three-argument overloads.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace pdftron.PDF
{
    public partial class PDFDC : System.IDisposable
    {
        internal unsafe nortezo.PDF.PDFDC * mp_imp;
        public unsafe PDFDC()
        {
            this.mp_imp = null;
            // A null allocation skips bjv, and mp_imp ends up null.
            nortezo.PDF.PDFDC* pDF_impl = (nortezo.PDF.PDFDC*) Module1. @new( 72u);
            // flag becomes true once either branch finishes; if bjv throws, it stays false and the
            // finally block frees the raw block before the exception propagates.
            bool flag = false;
            nortezo.PDF.PDFDC* mp_imp;
            try
            {
                if (pDF_impl != null)
                {
                    mp_imp =  Module1. bjv( pDF_impl);
                    flag = true;
                }
                else
                {
                    mp_imp = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete((void*)pDF_impl);
                }
            }
            // The field is assigned only after the try succeeds, so on an exception it keeps the
            // null set above.
            this.mp_imp = mp_imp;
        }
        /// <summary>
        /// Both overloads pass true as the third argument.
        /// </summary>
        public System.Drawing.Graphics Begin(Page in_page, Rect in_bbox) { return Begin(in_page, in_bbox, true); }
        public System.IntPtr BeginHDC(Page in_page, Rect in_bbox) { return BeginHDC(in_page, in_bbox, true); }

        private unsafe void FantDestructor()
        {
            Module1.delete((void*)mp_imp);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches call FantDestructor, so deletion happens whether disposing is true or
            // false.
            if (disposing)
            {
                FantDestructor();
                return;
            }
            FantDestructor();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

    public class PDFDCEX : System.IDisposable
    {
        internal unsafe nortezo.PDF.PDFDCEX * mp_imp;

        internal IntPtr m_hdc;
        internal System.Drawing.Graphics m_graphics;

        private unsafe void FantDestructor()
        {
            Module1.delete((void*)mp_imp);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                FantDestructor();
                return;
            }
            FantDestructor();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

} // namespace pdftron.PDF
