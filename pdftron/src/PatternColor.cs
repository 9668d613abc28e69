/*
 * Wraps a native pattern color, keeping its pointer and a keep-alive owner, and names the tiling
 * and pattern kinds. Disposal releases the native value through one routine whichever path runs.
 */
namespace pdftron
{
    using System;

    namespace PDF
    {
        public partial class PatternColor : System.IDisposable
        {
            internal unsafe nortezo.PDF.PatternColor* mp_imp;

            /// <summary>
            /// Holds an owner object so the garbage collector keeps it reachable while mp_imp is
            /// used.
            /// </summary>
            internal object mp_keep_alive;

            public enum TilingType
            {
                e_constant_spacing_fast_fill = 2,
                e_no_distortion = 1,
                e_constant_spacing = 0
            };

            public enum Type
            {
                e_null = 3,
                e_shading = 2,
                e_colored_tiling_pattern = 1,
                e_uncolored_tiling_pattern = 0
            };

            #region Internal

            private void OnDispose()
            {
                ewd();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				// The disposing flag does not change the cleanup, since both branches call the
				// same routine.
				if ( disposing )  
                    OnDispose(); 
				else {
                    ewd();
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
