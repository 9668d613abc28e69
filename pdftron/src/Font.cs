/*
 * Wraps a native iterator over font character codes and a font stored as a PDF object. The
 * iterator reports whether more codes remain by comparing two native positions, and it frees its
 * native state on disposal. Font only borrows a native dictionary pointer plus that dictionary's
 * keep-alive owner, so disposing it clears both references without freeing anything.
 */
namespace pdftron
{
    using System;

    namespace PDF
    {
        public partial class FontCharCodeIterator : System.IDisposable
        {
            /// <summary>
            /// Points to a native block holding two iterator positions eight bytes apart, which
            /// HasNext compares.
            /// </summary>
            internal unsafe WrapFontCharCodeIterator* mp_imp;

            internal object mp_keep_alive;

            public unsafe bool HasNext()
            {
                // Returns the negation of Module1.dhn applied to the position at mp_imp and the
                // one eight bytes after it.
                return !Module1.dhn((nortezo.PDF.FontCharCodeIterator*)mp_imp, (nortezo.PDF.FontCharCodeIterator*)((byte*)mp_imp + 8));
            }

            private void OnDispose()
            {
                evz();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				// Both branches run the same release routine, so the disposing flag does not
				// change the cleanup.
				if ( disposing )  
                    OnDispose(); 
				else {
                    evz();
				}
			}
			

            public  void Dispose()
            {   
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

        }

        public partial class Font : System.IDisposable
        {
            /// <summary>
            /// Shares the dictionary's pointer and keep-alive owner, giving the same result as the
            /// public constructor.
            /// </summary>
            public static unsafe Font Create(pdftron.SDF.Obj font_dict)
            {
                return new Font(font_dict.mp_imp, font_dict.mp_keep_alive);
            }

            public enum Encoding
            {
                e_Indices = 1,

                e_IdentityH = 0
            };

            public enum StandardType1Font
            {
                e_zapf_dingbats = 13,
                e_symbol = 12,
                e_courier_bold_oblique = 11,
                e_courier_oblique = 10,
                e_courier_bold = 9,
                e_courier = 8,
                e_helvetica_bold_oblique = 7,
                e_helvetica_oblique = 6,
                e_helvetica_bold = 5,
                e_helvetica = 4,
                e_times_bold_italic = 3,
                e_times_italic = 2,
                e_times_bold = 1,
                e_times_roman = 0,
                e_null = 14
            };

            public enum Type
            {
                e_CIDType2 = 6,
                e_CIDType0 = 5,
                e_Type0 = 4,
                e_MMType1 = 2,
                e_Type3 = 3,
                e_TrueType = 1,
                e_Type1 = 0
            };

            /// <summary>
            /// Borrowed pointer to the font dictionary. Its lifetime is tied to mp_keep_alive
            /// rather than to this wrapper.
            /// </summary>
            internal unsafe nortezo.SDF.Obj* mp_obj;

            internal object mp_keep_alive;

            internal unsafe Font(nortezo.SDF.Obj *fnt, object keep_alive)
            {
                mp_obj = fnt;
                mp_keep_alive = keep_alive;
            }

            public unsafe Font(pdftron.SDF.Obj fnt_dict)
            {
                mp_obj = fnt_dict.mp_imp;
                mp_keep_alive = fnt_dict.mp_keep_alive;
            }

            /// <summary>
            /// Clears only the borrowed references; the font dictionary stays with its owner.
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
