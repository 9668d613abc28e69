/*
 * Owns a native name-tree pointer through the standard dispose pattern: explicit Dispose goes
 * through DestroyNameTree, and the non-disposing path calls FinalizeNameTree directly.
 * mp_keep_alive holds a reference that stays reachable while this wrapper is.
 */
using System;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using pdftron;
using pdftron.Filters;
using nortezo.SDF;
namespace pdftron.SDF
{
	public partial class NameTree : IDisposable
	{
		internal unsafe nortezo.SDF.NameTree* mp_imp;

		internal object mp_keep_alive;

		private void DestroyNameTree()
		{
			FinalizeNameTree();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyNameTree();
				return;
			}
			FinalizeNameTree();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
