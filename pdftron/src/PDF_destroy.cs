using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace pdftron
{
    namespace PDF
    {
        namespace Struct
        {

    /// <summary>
    /// ContentItem as per PDF Ref Manual, 10.6.2
    /// </summary>
    public class ContentItem : System.IDisposable
    {
        internal unsafe nortezo.PDF.Struct.ContentItem * mp_imp;
        /// <summary>
        /// Holds a reference to the object this item came from so that owner outlives the native
        /// pointer.
        /// </summary>
        internal object mp_keep_alive;
	/// <summary>
	/// Types of ContentItems
	/// </summary>
	public enum Type {e_Unknown=3, 
				e_OBJR=2, 
				e_MCID=1, 
				e_MCR=0};
        private unsafe void FantDestructor()
        {
            if (mp_imp != null)
            {
                Module1.delete((void*)mp_imp);
                mp_imp = null;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches free the native object, so it is released whether disposal comes from
            // Dispose() or from a finalizer path.
            if (disposing)
            {
                FantDestructor();
                return;
            }
            FantDestructor();
        }

        public void Dispose()
        {
            // Release the native item first, then tell the GC that no finalization is needed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }


    /// <summary>
    /// Structure As per PDF Ref. Manual section 10.7.3
    /// It describes a logical structure element-- a dictionary-like object which 
    /// represents a single, well defined component of the document's logical
    /// structure hierarchy.
    /// </summary>
    public class SElement : System.IDisposable
    {
        internal unsafe nortezo.PDF.Struct.SElement * mp_imp;
        /// <summary>
        /// Holds a reference to the owning object so it is not collected while this element's
        /// pointer is in use.
        /// </summary>
        internal object mp_keep_alive;
        private unsafe void FantDestructor()
        {
            if (mp_imp != null)
            {
                Module1.delete((void*)mp_imp);
                mp_imp = null;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches free the native element regardless of the disposing flag.
            if (disposing)
            {
                FantDestructor();
                return;
            }
            FantDestructor();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

    /// <summary>
    /// Structure Tree as per PDF Ref. Manual Section 10.7.2
    /// A STree object is a class that describes a logical structure hierarchy representing the
    /// structure of a PDF document.
    /// </summary>
    public class STree : System.IDisposable
    {
        internal unsafe nortezo.PDF.Struct.STree * mp_imp;
        /// <summary>
        /// Holds a reference to the owning object so it is not collected while the tree's pointer
        /// is in use.
        /// </summary>
        internal object mp_keep_alive;
        private unsafe void FantDestructor()
        {
            if (mp_imp != null)
            {
                Module1.delete((void*)mp_imp);
                mp_imp = null;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches free the native tree regardless of the disposing flag.
            if (disposing)
            {
                FantDestructor();
                return;
            }
            FantDestructor();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

        } //Struct

/// <summary>
/// OCG
/// </summary>
namespace OCG
{

    /// <summary>
    /// An OCContext is used to pass information about the PDF document that is needed to evaluate Optional Content Group states.
    /// </summary>
    public class Context : System.IDisposable 
    {
        internal unsafe nortezo.PDF.OCG.Context * mp_imp;
        internal object mp_keep_alive;
        internal bool m_owner;

        /// <summary>
        /// Wraps a native context owned elsewhere, so m_owner stays false and disposing this
        /// wrapper leaves the native object alive. keep_alive holds a reference to the owner so it
        /// is not collected while this borrowed pointer is still in use.
        /// </summary>
        internal unsafe Context(nortezo.PDF.OCG.Context *ctx, object keep_alive) 
        {
            mp_imp = ctx;
            mp_keep_alive = keep_alive;
            m_owner = false;
        }

	/// <summary>
	/// Set enum OCDrawMode to \p e_NoOC to ignore all Optional Content. 
	/// Set enum OCDrawMode to \p e_AllOC to include all OCGs. 
	/// Set enum OCDrawMode to \p e_VisibleOC to use default evaluation of OCGs visibility. 
	/// </summary>
	public enum OCDrawMode {e_NoOC=2, 
			e_AllOC=1, 
			e_VisibleOC=0};
        private unsafe void FantDestructor()
        {
            // Only a wrapper that owns its native context deletes it; borrowed contexts are left
            // for their owner to free.
            if (m_owner)
                Module1.delete((void*)mp_imp);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                FantDestructor();
                return;
            }
            FantDestructor();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

} // namespace pdftron.PDF.OCG
    } //PDF
} //pdftron
