using System;

namespace pdftron.PDF
{
    /// <summary>
    /// Geometry collection
    /// </summary>
    public sealed class GeometryCollection : System.IDisposable
    {
        #region Private members -------------------------------------------

        internal unsafe nortezo.PDF.iGeometryCollection* mImpl;

        // Dispose of this interface, freeing remotely allocated memory.
        private unsafe void Destroy() {
            if (mImpl!=null) {
                NativeModule.RefCountedObject_RemoveRef((nortezo.RefCountedObject*) mImpl);
                // Nulling the pointer keeps a second Dispose from dropping the reference count
                // twice.
                mImpl=null;
            }
        }

        #endregion

        #region Constructor -----------------------------------------------

        /// <summary>
        /// Stores the pointer without adding a reference; the wrapper owns the one reference
        /// Destroy removes.
        /// </summary>
        internal unsafe GeometryCollection(nortezo.PDF.iGeometryCollection* impl_ptr) {
            mImpl=impl_ptr;
        }

        #endregion

        #region Construction and Destruction ----------------------------
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // With disposing false nothing is released; only an explicit Dispose drops the
            // reference.
            if (disposing==true) {
                Destroy();
            }
        }

        /// <summary>
        /// Dispose of this object, freeing remotely allocated memory.
        /// </summary>
        /// <remarks> You should always call dispose if you are explicitly
        /// disposing of an object.  This routine disposes of remotely allocated
        /// memory more efficiently than the garbage collector (the default if you
        /// don't call dispose). </remarks>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// CADModule class.
    /// </summary>
    public sealed class CADModule
    {
        /// <summary>
        /// Holds no native pointer, so this class has nothing to dispose.
        /// </summary>
        public CADModule()
        {
        }
    }
}
