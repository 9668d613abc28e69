using System;

namespace pdftron.SDF {
    /// <summary>
    /// UndoManager class.
    /// </summary>
    public sealed class UndoManager : System.IDisposable
    {
        #region Private members -------------------------------------------

        /// <summary>
        /// Holds one native reference, or null once Destroy has run.
        /// </summary>
        internal unsafe nortezo.SDF.iUndoManager*  mImpl;

        // Dispose of this interface, freeing remotely allocated memory.
        private unsafe void Destroy() {
            if (mImpl!=null) {
                NativeModule.RefCountedObject_RemoveRef((nortezo.RefCountedObject*) mImpl);
                // Nulling the pointer keeps a second Dispose from removing another reference.
                mImpl=null;
            }
        }

        #endregion

        #region Constructor -----------------------------------------------

        /// <summary>
        /// The caller hands over a reference it already holds, since none is added here and Destroy
        /// removes one.
        /// </summary>
        internal unsafe UndoManager(nortezo.SDF.iUndoManager* impl_ptr) {
            mImpl=impl_ptr;
        }

        #endregion

        #region Construction and Destruction ----------------------------
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // Cleanup happens only when disposing is true; otherwise the native reference is left
            // in place.
            if (disposing==true) {
                Destroy();
            }
        }

        /// <summary>
        /// Dispose of this object, freeing remotely allocated memory.
        /// </summary>
        /// <remarks> You should always call dispose if you are explicitly
        /// disposing of an object.  This routine disposes of remotely allocated
        /// memory more efficiently than the garbage collector (default if you
        /// don't call dispose). </remarks>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// ResultSnapshot class.
    /// </summary>
    public sealed class ResultSnapshot : System.IDisposable
    {
        #region Private members -------------------------------------------

        internal unsafe nortezo.SDF.iResultSnapshot*  mImpl;

        // Dispose of this interface, freeing remotely allocated memory.
        private unsafe void Destroy() {
            if (mImpl!=null) {
                NativeModule.RefCountedObject_RemoveRef((nortezo.RefCountedObject*) mImpl);
                // Nulling the pointer keeps a second Dispose from removing another reference.
                mImpl=null;
            }
        }

        #endregion

        #region Constructor -----------------------------------------------

        /// <summary>
        /// Takes ownership of one existing reference; Destroy removes exactly one.
        /// </summary>
        internal unsafe ResultSnapshot(nortezo.SDF.iResultSnapshot* impl_ptr) {
            mImpl=impl_ptr;
        }

        #endregion

        #region Construction and Destruction ----------------------------
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing==true) {
                Destroy();
            }
        }

        /// <summary>
        /// Dispose of this object, freeing remotely allocated memory.
        /// </summary>
        /// <remarks> You should always call dispose if you are explicitly
        /// disposing of an object.  This routine disposes of remotely allocated
        /// memory more efficiently than the garbage collector (default if you
        /// don't call dispose). </remarks>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// DocSnapshot class.
    /// </summary>
    public sealed class DocSnapshot : System.IDisposable
    {
        #region Private members -------------------------------------------

        internal unsafe nortezo.SDF.iDocSnapshot*  mImpl;

        // Dispose of this interface, freeing remotely allocated memory.
        private unsafe void Destroy() {
            if (mImpl!=null) {
                NativeModule.RefCountedObject_RemoveRef((nortezo.RefCountedObject*) mImpl);
                // Nulling the pointer keeps a second Dispose from removing another reference.
                mImpl=null;
            }
        }

        #endregion

        #region Constructor -----------------------------------------------

        /// <summary>
        /// Takes ownership of one existing reference; Destroy removes exactly one.
        /// </summary>
        internal unsafe DocSnapshot(nortezo.SDF.iDocSnapshot* impl_ptr) {
            mImpl=impl_ptr;
        }

        #endregion

        #region Construction and Destruction ----------------------------
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            // Cleanup happens only when disposing is true; otherwise the native reference is left
            // in place.
            if (disposing==true) {
                Destroy();
            }
        }

        /// <summary>
        /// Dispose of this object, freeing remotely allocated memory.
        /// </summary>
        /// <remarks> You should always call dispose if you are explicitly
        /// disposing of an object.  This routine disposes of remotely allocated
        /// memory more efficiently than the garbage collector (default if you
        /// don't call dispose). </remarks>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
