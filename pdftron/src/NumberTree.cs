using System;
using System.Runtime.InteropServices;

namespace pdftron
{
namespace SDF
{
	internal partial class NumberTree : System.IDisposable
	{
		internal unsafe nortezo.SDF.NumberTree* mp_imp;
		internal System.Object mp_keep_alive;
		private  void ReleaseUnManagedResources()
		{
			// Both disposing and finalizer paths release the native tree through this one call.
			nResetImp();
		}
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
		{
			if (bDisposing)
			{
				ReleaseUnManagedResources();
			}
			else
			{
				// don't let an object with managed resources reference
				// another managed object because the finalization order
				// is probably indeterminate
				nResetImp();
			}
		}
		
		/// <summary>
		/// Standard IDispose method
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// Without this the finalizer would run after Dispose and reset the native handle a
			// second time.
			System.GC.SuppressFinalize(this);
		}
	};
}
}
