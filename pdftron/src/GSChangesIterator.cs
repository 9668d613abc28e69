/*
 * Wraps a native iterator over graphics state changes. HasNext compares two native positions, and
 * disposal frees the native state. The equality operators handle null operands before deferring to
 * Equals.
 */
namespace pdftron
{
    using System;

    namespace PDF
    {
        public partial class GSChangesIterator : System.IDisposable
        {
            internal unsafe WrapGSChangesIterator* mp_imp;

            public unsafe bool HasNext()
            {
                // The second position sits eight bytes after the first in the native block.
                // HasNext negates Module1.crh's result for the pair.
                return !Module1.crh((nortezo.PDF.GSChangesIterator*)mp_imp, (nortezo.PDF.GSChangesIterator*)((byte*)mp_imp + 8));
            }

            /// <summary>
            /// Null on both sides is equal and null on one side is unequal, so Equals never runs
            /// with a null receiver.
            /// </summary>
            public static bool operator ==(GSChangesIterator l, GSChangesIterator r)
            {
                if (Object.ReferenceEquals(l, null) && Object.ReferenceEquals(r, null))
                    return true;

                if (Object.ReferenceEquals(l, null) && !Object.ReferenceEquals(r, null))
                    return false;

                if (!Object.ReferenceEquals(l, null) && Object.ReferenceEquals(r, null))
                    return false;

                return l.Equals(r);
            }

            public static bool operator !=( GSChangesIterator l, GSChangesIterator r)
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
                ewj();
            }

			[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected  virtual void Dispose(bool disposing)
            {    
				// Either branch calls the same release routine.
				if ( disposing )  
                    OnDispose(); 
				else {
                    ewj();
				}
			}
			

            /// <summary>
            /// Calls Dispose(true), then suppresses finalization so the finalizer does not run the
            /// release routine again.
            /// </summary>
            public  void Dispose()
            {   
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }


        }
    }
}
