/*
 * Declares the placement and sizing options of a stamper wrapper. It releases its native stamper
 * through one routine whichever disposal path runs.
 */
namespace pdftron
{
    using System;

    namespace PDF
    {
        public partial class Stamper : System.IDisposable
        {
            #region Types

            /// <summary>
            /// The alignment enums use -1, 0 and 1 for left or bottom, center, and right or top, so
            /// the sign of the value gives the side.
            /// </summary>
            public enum HorizontalAlignment
            {
                e_horizontal_right = 1,
                e_horizontal_center = 0,
                e_horizontal_left = -1
            };

            /// <summary>
            /// Starts at 1; no member has the value 0.
            /// </summary>
            public enum SizeType
            {
                e_font_size = 3,
                e_absolute_size = 2,

                e_relative_scale = 1
            };

            public enum TextAlignment
            {
                e_align_right = 1,
                e_align_center = 0,
                e_align_left = -1
            };

            public enum VerticalAlignment
            {
                e_vertical_top = 1,
                e_vertical_center = 0,
                e_vertical_bottom = -1
            };
            #endregion

            #region Internal

            internal unsafe nortezo.PDF.Stamper* mp_imp;

            internal object mp_keep_alive;

            private void OnDispose()
            {
                ewn();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				// Both branches call the same release routine, so the disposing flag changes
				// nothing here.
				if ( disposing )  
                    OnDispose(); 
				else {
                    ewn();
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
