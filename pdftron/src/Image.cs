/*
 * Provides the creation entry points and native lifetime for a PDF image wrapper. Each Create,
 * CreateImageMask and CreateSoftMask overload here forwards to the overload with one more trailing
 * argument, passing null for it. Every input kind (stream, filter, byte array, bitmap, file name,
 * or raw samples with dimensions) therefore goes through those fuller overloads. DeleteObject
 * imports the Windows GDI call for freeing a GDI object handle, and Dispose releases the native
 * image through one routine on both paths.
 */
namespace pdftron
{
    using System;
    using System.Runtime.InteropServices;

    namespace PDF
    {
        using System.Security.Permissions;
        using System.Windows.Media.Imaging;
        using System.Drawing;
        using System.Drawing.Imaging;
        using System.IO;

        public partial class Image : System.IDisposable
        {
            public enum InputFilter
            {
                e_ascii_hex = 6,
                e_g4 = 5,
                e_g3 = 4,
                e_flate = 3,
                e_jp2 = 2,
                e_jpeg = 1,
                e_none = 0
            }
            ;


            #region Image Creation

            /// <summary>
            /// Binds to the GDI DeleteObject function, which returns false when the handle is
            /// invalid or still selected into a device context.
            /// </summary>
            [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
            public static extern bool DeleteObject(IntPtr hObject);

            public static Image Create(pdftron.SDF.SDFDoc doc, System.IO.Stream stream)
            {
                return Create(doc, stream, null);
            }

            public static Image Create(pdftron.SDF.SDFDoc doc, pdftron.Filters.Filter stream)
            {
                return Create(doc, stream, null);
            }

            public static Image Create(pdftron.SDF.SDFDoc doc, byte[] image_data)
            {
                return Create(doc, image_data, null);
            }

            /// <summary>
            /// Raw-sample form: the caller supplies width, height, bits per component and color
            /// space, which are passed through unchanged along with a trailing null.
            /// </summary>
            public static Image Create(pdftron.SDF.SDFDoc doc, byte[] image_data, int width, int height, int bpc, ColorSpace color_space)
            {
                return Create(doc, image_data, width, height, bpc, color_space, null);
            }

            public static Image Create(pdftron.SDF.SDFDoc doc, pdftron.Filters.FilterReader image_data, int width, int height, int bpc, ColorSpace color_space)
            {
                return Create(doc, image_data, width, height, bpc, color_space, null);
            }

            /// <summary>
            /// Passes the GDI+ bitmap on unchanged, with null as the trailing argument.
            /// </summary>
            public static Image Create(pdftron.SDF.SDFDoc doc, System.Drawing.Bitmap bitmap)
            {
                return Create(doc, bitmap, null);
            }

            public static Image Create(pdftron.SDF.SDFDoc doc, string filename)
            {
                return Create(doc, filename, null);
            }

            /// <summary>
            /// Mask overloads take only width and height, with no bits per component or color
            /// space. The soft-mask overloads add bits per component.
            /// </summary>
            public static Image CreateImageMask(pdftron.SDF.SDFDoc doc, pdftron.Filters.FilterReader image_data, int width, int height)
            {
                return CreateImageMask(doc, image_data, width, height, null);
            }

            public static Image CreateImageMask(pdftron.SDF.SDFDoc doc, byte[] image_data, int width, int height)
            {
                return CreateImageMask(doc, image_data, width, height, null);
            }

            public static Image CreateSoftMask(pdftron.SDF.SDFDoc doc, pdftron.Filters.FilterReader image_data, int width, int height, int bpc)
            {
                return CreateSoftMask(doc, image_data, width, height, bpc, null);
            }

            public static Image CreateSoftMask(pdftron.SDF.SDFDoc doc, byte[] image_data, int width, int height, int bpc)
            {
                return CreateSoftMask(doc, image_data, width, height, bpc, null);
            }

            #endregion

            #region Internal

            private void OnDispose()
            {
                ewl();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				// Both branches call the same release routine, so finalization frees the native
				// image the same way Dispose does.
				if ( disposing )  
                    OnDispose(); 
				else {
                    ewl();
				}
			}
			

            public  void Dispose()
            {   
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }


            internal unsafe nortezo.PDF.Image* mp_imp;

            internal object mp_keep_alive;
            /// <summary>
            /// Starts with a zero pointer and no owner, so the wrapper holds nothing until these
            /// fields are assigned.
            /// </summary>
            internal unsafe Image()
            {
                mp_imp = (nortezo.PDF.Image*)0;
                mp_keep_alive = null;
            }

            #endregion
        }
    }
}
