/*
 * Wraps a native color point and a color space stored as a PDF object. ColorPt releases its native
 * value through a single routine on either disposal path. ColorSpace only borrows a native object
 * pointer together with the keep-alive owner of that object, so disposing it just drops both
 * references.
 */
namespace pdftron
{
    using System;

    namespace PDF
    {
        public partial class ColorPt : System.IDisposable
        {
            internal unsafe nortezo.PDF.ColorPt* mp_cpt;

            private void OnDispose()
            {
                evs();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				if ( disposing )  
                    OnDispose(); 
				else {
                    evs();
				}
			}
			

            public  void Dispose()
            {   
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

        }

        public partial class ColorSpace : System.IDisposable
        {
            public enum Type
            {
                e_device_n = 10,
                e_separation = 9,
                e_pattern = 8,
                e_indexed = 7,
                e_icc = 6,
                e_lab = 5,
                e_cal_rgb = 4,
                e_cal_gray = 3,
                e_device_cmyk = 2,
                e_device_rgb = 1,
                e_device_gray = 0,
                e_null = 11
            };

            internal unsafe nortezo.SDF.Obj* mp_obj;

            /// <summary>
            /// Holds the owner of the native object so the garbage collector keeps it alive while
            /// mp_obj is in use. Both constructors share an existing reference here rather than
            /// creating one.
            /// </summary>
            internal object mp_keep_alive;

            internal unsafe ColorSpace(nortezo.SDF.Obj *cs_obj, object keep_alive)
            {
                mp_obj = cs_obj;
                mp_keep_alive = keep_alive;
            }

            public unsafe ColorSpace(pdftron.SDF.Obj cs_dict)
            {
                // Takes the pointer and keep-alive from the given Obj, so the new ColorSpace and
                // that Obj refer to the same native dictionary.
                mp_obj = cs_dict.mp_imp;
                mp_keep_alive = cs_dict.mp_keep_alive;
            }

	        public unsafe pdftron.SDF.Obj GetSDFObj()
	        {
		        // Returns null once the pointer has been cleared, for example after Dispose,
		        // instead of wrapping an empty pointer.
		        return mp_obj != null? new pdftron.SDF.Obj(mp_obj, mp_keep_alive) : null;
	        }

            /// <summary>
            /// Both disposal paths only clear the borrowed pointer and owner. Nothing is freed
            /// here; the native object stays with its owner.
            /// </summary>
            private unsafe void OnDispose()
            {
                mp_obj = (nortezo.SDF.Obj*)0;
                mp_keep_alive = null;
            }

            private unsafe void OnFinalize()
            {
                mp_obj = (nortezo.SDF.Obj*)0;
                mp_keep_alive = null;
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				if ( disposing )  
                    OnDispose(); 
				else {
                    OnFinalize();
				}
			}
			

            public  void Dispose()
            {   
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

        }
    }
}
