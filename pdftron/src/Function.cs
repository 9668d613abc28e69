/*
 * Wraps a PDF function dictionary by borrowing its native object pointer and the keep-alive owner
 * that pins it. Create and the internal constructor set both fields, and GetSDFObj hands the
 * dictionary back as a managed Obj. Either disposal path just clears the two references.
 */
namespace pdftron
{
    using System;

    namespace PDF
    {
        public class Function : System.IDisposable
        {
            internal unsafe nortezo.SDF.Obj* mp_obj;

            /// <summary>
            /// Create a new Function from an existing Function dictionary.
            /// </summary>
            public static unsafe Function Create(pdftron.SDF.Obj function)
            {
                // Copies the source Obj's pointer and keep-alive reference, so both wrappers
                // address the same dictionary.
                return new Function(function.mp_imp, function.mp_keep_alive);
            }

            /// <summary>
            /// Get the PDF dictionary that is associated with this Function.
            /// </summary>
            /// <returns>The PDF Dictionary associated with this Function.</returns>
            public unsafe pdftron.SDF.Obj GetSDFObj()
            {
                // Yields null after disposal has cleared the pointer.
                return mp_obj != null? new pdftron.SDF.Obj(mp_obj, mp_keep_alive) : null;
            }

            #region Types

            /// <summary>
            /// No member has the value 1, so casting 1 to this type gives an unnamed value.
            /// </summary>
            public enum Type
            {
                e_postscript = 4,
                e_stitching = 3,
                e_exponential = 2,
                e_sampled = 0
            };

            #endregion

            /// <summary>
            /// Nothing native is freed; the dictionary stays owned by whatever mp_keep_alive refers
            /// to.
            /// </summary>
            private unsafe void OnDispose()
            {
                mp_obj = (nortezo.SDF.Obj*)0;
                mp_keep_alive = null;
            }

            #region Internal

            internal object mp_keep_alive;

            internal unsafe Function(nortezo.SDF.Obj *fun, object keep_alive)
            {
                mp_obj = fun;
                mp_keep_alive = keep_alive;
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


            #endregion
        }
    }
}
