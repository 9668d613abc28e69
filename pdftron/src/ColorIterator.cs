/*
 * Wraps native character records and a native character iterator for managed callers. CharData
 * reads and writes four fields at fixed byte offsets in the native record it points to.
 * CharIterator tests for more items by comparing two native iterator positions held in one block.
 * Each type releases its native side through Dispose, and Dispose() also suppresses finalization
 * so the cleanup does not run again from the finalizer.
 */
namespace pdftron
{
    using System;

    namespace PDF
    {
        public partial class CharData : System.IDisposable
        {
            /// <summary>
            /// Points to the native record. Every property below dereferences it directly, so it
            /// must stay valid and non-null while any property is used.
            /// </summary>
            internal unsafe nortezo.PDF.CharData* mp_imp;

            public unsafe int char_code
            {
                get
                {
                    // The code is an int at offset 0 of the record. The x and y doubles sit at
                    // offsets 8 and 16, and bytes is an int at offset 28.
                    int ret = *(int*)(mp_imp);
                    // Keeps this wrapper reachable until the native read has finished, so
                    // collection cannot run the record's cleanup mid-access. Each accessor repeats
                    // this after its pointer use.
                    System.GC.KeepAlive(this);
                    return ret;
                }
                set
                {
                    *(int*)(mp_imp) = value;
                    System.GC.KeepAlive(this);
                }
            }

            public unsafe double x
            {
                get
                {
                    double ret = *(double*)((byte*)mp_imp + 8);
                    System.GC.KeepAlive(this);
                    return ret;
                }
                set
                {
                    *(double*)((byte*)mp_imp + 8) = value;
                    System.GC.KeepAlive(this);
                }
            }

            public unsafe double y
            {
                get
                {
                    double ret = *(double*)((byte*)mp_imp + 16);
                    System.GC.KeepAlive(this);
                    return ret;
                }
                set
                {
                    *(double*)((byte*)mp_imp + 16) = value;
                    System.GC.KeepAlive(this);
                }
            }

            public unsafe int bytes
            {
                get
                {
                    int ret = *(int*)((byte*)mp_imp + 28);
                    System.GC.KeepAlive(this);
                    return ret;
                }
                set
                {
                    *(int*)((byte*)mp_imp + 28) = value;
                    System.GC.KeepAlive(this);
                }
            }

            private void OnDispose()
            {
                ewf();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				// Both branches call the same release routine, so explicit disposal and
				// finalization free the record the same way.
				if ( disposing )  
                    OnDispose(); 
				else {
                    ewf();
				}
			}
			

            public  void Dispose()
            {   
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }


             
        }
        public partial class CharIterator : System.IDisposable
        {
            internal unsafe WrapCharIterator* mp_imp;

            public unsafe bool HasNext()
            {
                // The block holds two native iterator positions, the second 56 bytes after the
                // first. HasNext returns the negation of what Module1.dkz reports for that pair.
                return !Module1.dkz((nortezo.PDF.CharIterator*)mp_imp, (nortezo.PDF.CharIterator*)((byte*)mp_imp + 56));
            }

            /// <summary>
            /// Two null operands compare equal and a single null compares unequal, so Equals is
            /// only ever called on a non-null left operand.
            /// </summary>
            public static bool operator ==(CharIterator l, CharIterator r)
            {
                if (Object.ReferenceEquals(l, null) && Object.ReferenceEquals(r, null))
                    return true;

                if (Object.ReferenceEquals(l, null) && !Object.ReferenceEquals(r, null))
                    return false;

                if (!Object.ReferenceEquals(l, null) && Object.ReferenceEquals(r, null))
                    return false;

                return l.Equals(r);
            }

            /// <summary>
            /// Mirrors == case by case, giving the opposite result for each of the four null
            /// combinations.
            /// </summary>
            public static bool operator !=(CharIterator l, CharIterator r)
            {
                if (Object.ReferenceEquals(l, null) && Object.ReferenceEquals(r, null))
                    return false;

                if (Object.ReferenceEquals(l, null) && !Object.ReferenceEquals(r, null))
                    return true;

                if (!Object.ReferenceEquals(l, null) && Object.ReferenceEquals(r, null))
                    return true;

                return !l.Equals(r);
            }

            private void OnDispose()
            {
                ewh();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				if ( disposing )  
                    OnDispose(); 
				else {
                    ewh();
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
