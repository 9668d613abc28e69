using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace pdftron.PDF
{
	/// <summary>
	/// A class for printing PDF documents.
	/// </summary>
	public class Print : IDisposable
	{
		#region Construction, Destruction ---------------------------------
		/// <summary>
		/// Print constructor is internal because Print objects can only
		/// be created by class member functions.
		/// </summary>
		internal Print()
		{

		}

		/// <summary>
		/// Runs only on the explicit Dispose path, and Print has no managed state to release there.
		/// </summary>
		private void DestroyManaged()
		{
		}

		/// <summary>
		/// Runs only when Dispose is called with disposing false, which never happens after
		/// Dispose() because finalization is then suppressed.
		/// </summary>
		private void DestroyNative()
		{
		}

		/// <summary>
		/// Lets this method catch corrupted-state exceptions, such as access violations from native
		/// code, under .NET Framework.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// True means an explicit Dispose call and false the finalizer path, so only one of the
			// two cleanups runs per call.
			if (disposing)
			{
				DestroyManaged();
			}
			else
			{
				DestroyNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}

	/// <summary>
	/// ContentReplacer is used to replace content in a given page.
	/// </summary>
	public partial class ContentReplacer : IDisposable
	{
		#region Private members ---------------------------------

		/// <summary>
		/// Pointer to the native replacer, released through DestroyManaged or DestroyNative
		/// depending on the disposing flag.
		/// </summary>
		internal unsafe nortezo.PDF.ContentReplacer* mp_imp;
		#endregion
		#region Construction, Destruction ---------------------------------

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyManaged();
			}
			else
			{
				DestroyNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// A disposed instance never reaches the disposing-false branch once finalization is
			// suppressed.
			GC.SuppressFinalize(this);
		}

		#endregion
	}

	/// <summary>
	/// Converts transparent PDF to Adobe Acrobat 3.0/4.0 Compatible PDF.
	/// </summary>
	public partial class Flattener : IDisposable
	{
		#region Private members ---------------------------------
		internal unsafe nortezo.PDF.Flattener* mp_imp;
		#endregion
		#region Construction, Destruction ---------------------------------

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyManaged();
			}
			else
			{
				DestroyNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		#region Enumerator Definitions-------------------------------------
		/// <summary>
		/// Flattening modes.
		/// </summary>
		public enum FlattenMode
		{
			/// <summary>
			/// Values are explicit, so reordering members does not change what they stand for;
			/// e_simple stays 0 although listed second.
			/// </summary>
			e_fast = 1,
			e_simple = 0
		};


		/// <summary>
		/// Threshold for sensitivity of the images analysis algorithm.
		/// </summary>
		public enum Threshold
		{
			/// <summary>
			/// Members are not listed in numeric order: by value, e_very_strict is 0, e_strict 1,
			/// e_default 2, e_keep_most 3 and e_keep_all 4.
			/// </summary>
			e_very_strict = 0,

			e_default = 2,

			e_strict = 1,
			e_keep_most = 3,
			e_keep_all = 4
					
		};
		#endregion

		
	}
}

namespace pdftron.PDF {
    /// <summary>
    /// DocumentConversion class.
    /// </summary>
    public sealed class DocumentConversion : IDisposable
    {
        #region Private members -------------------------------------------

        internal unsafe nortezo.PDF.iDocumentConversion*  mImpl;

        // Dispose of this interface, freeing remotely allocated memory.
        private unsafe void Destroy() {
            if (mImpl!=null) {
                // Drops this wrapper's reference; the native object is freed by its reference
                // count, not here.
                NativeModule.RefCountedObject_RemoveRef((nortezo.RefCountedObject*) mImpl);
                // Clearing the pointer makes a repeated Dispose a no-op instead of dropping the
                // count twice.
                mImpl=null;
            }
        }

        #endregion

        #region Constructor -----------------------------------------------

        /// <summary>
        /// Stores the pointer without adding a reference, so the wrapper owns the one reference
        /// Destroy later removes.
        /// </summary>
        internal unsafe DocumentConversion(nortezo.PDF.iDocumentConversion* impl_ptr) {
            mImpl=impl_ptr;
        }

        #endregion

        #region Construction and Destruction ----------------------------
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // With disposing false nothing is released; the reference is dropped only by an
            // explicit Dispose.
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
    /// CubicCurveBuilder class.
    /// </summary>
    public sealed class CubicCurveBuilder : IDisposable
    {
        #region Private members -------------------------------------------
        internal unsafe nortezo.PDF.iCubicCurveBuilder*  mImpl;

        // Dispose of this interface, freeing remotely allocated memory.
        private unsafe void Destroy() {
            if (mImpl!=null) {
                NativeModule.RefCountedObject_RemoveRef((nortezo.RefCountedObject*) mImpl);
                mImpl=null;
            }
        }

        #endregion

        #region Constructor -----------------------------------------------

        /// <summary>
        /// Takes over one reference without adding one, matching the single RemoveRef in Destroy.
        /// </summary>
        internal unsafe CubicCurveBuilder(nortezo.PDF.iCubicCurveBuilder* impl_ptr) {
            mImpl=impl_ptr;
        }

        #endregion

        #region Construction and Destruction ----------------------------
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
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
