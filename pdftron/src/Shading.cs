/*
 * Wraps a PDF shading dictionary by borrowing its native object pointer together with the
 * keep-alive owner. GetSDFObj exposes the dictionary again, and disposal only clears these
 * references.
 */
namespace pdftron
{
    using System;

    namespace PDF
    {
        public class Shading : System.IDisposable
        {
            internal unsafe nortezo.SDF.Obj* mp_obj;

            internal object mp_keep_alive;

            internal unsafe Shading(nortezo.SDF.Obj *sh, object keep_alive)
            {
                mp_obj = sh;
                mp_keep_alive = keep_alive;
            }

            /// <summary>
            /// Takes over the pointer and keep-alive reference from the given Obj; Create just
            /// calls this constructor.
            /// </summary>
            public unsafe Shading(pdftron.SDF.Obj shading_dict)
            {
                mp_obj = shading_dict.mp_imp;
                mp_keep_alive = shading_dict.mp_keep_alive;
            }

            public static Shading Create(pdftron.SDF.Obj shading_dict)
            {
                return new Shading(shading_dict);
            }

            public unsafe pdftron.SDF.Obj GetSDFObj()
            {
	            // Null is returned once disposal has zeroed the pointer.
	            return mp_obj != null? new pdftron.SDF.Obj(mp_obj, mp_keep_alive) : null;
            }

            /// <summary>
            /// Values run from 0 to 6 for the shading kinds, with e_null at 7.
            /// </summary>
            public enum Type
            {
                e_tensor_shading = 6,
                e_coons_shading = 5,
                e_lattice_gouraud_shading = 4,
                e_free_gouraud_shading = 3,
                e_radial_shading = 2,
                e_axial_shading = 1,
                e_function_shading = 0,
                e_null = 7
            };


            /// <summary>
            /// Neither disposal path frees native memory. The dictionary remains with its owner,
            /// and a later GetSDFObj returns null.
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
