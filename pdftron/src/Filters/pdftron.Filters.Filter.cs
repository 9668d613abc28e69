/*
 * Wraps a native filter pointer behind IDisposable, recording whether this wrapper owns it and
 * holding an object reference that stays reachable as long as the wrapper does. Both disposal
 * paths end in the virtual Dispose(true), so subclasses put their cleanup there.
 */
using System;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using pdftron;
using pdftron.Filters;
using pdftron.SDF;
using nortezo.Filters;
using nortezo.SDF;
namespace pdftron.Filters
{
	public partial class Filter : IDisposable
	{
		public enum ReferencePos
		{
			e_cur = 1,
			e_end = 2,
			e_begin = 0
		}

		internal unsafe nortezo.Filters.Filter* mp_imp;

		internal bool m_owner;

		internal object m_obj_ref;

		private protected unsafe Filter()
		{
			mp_imp = null;
			m_obj_ref = this;
			m_owner = true;
		}

		internal unsafe Filter(nortezo.Filters.Filter* filter, object filter_owner)
		{
			mp_imp = filter;
			// The pointer is borrowed, so m_owner is false, and filter_owner stays referenced for
			// as long as this wrapper is.
			m_owner = false;
			m_obj_ref = filter_owner;
		}

		private void FinalizeFilter()
		{
			((IDisposable)this).Dispose();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyFilter();
				return;
			}
			// The non-disposing path goes back through the public Dispose, which calls the virtual
			// Dispose(true), so the same destroy logic runs on both paths.
			FinalizeFilter();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
