/*
 * Adds mapped-file teardown to Filter's disposal: the file cleanup runs first and the base filter
 * cleanup runs after it, on both disposal paths.
 */
using System;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using pdftron;
using nortezo.Filters;
namespace pdftron.Filters
{
	public partial class MappedFile : Filter, IDisposable
	{
		public enum OpenMode
		{
			e_read_mode,
			e_write_mode,
			e_append_mode
		}

		private bool disposed;

		public unsafe void Close()
		{
			if (mp_imp != null)
			{
				((IDisposable)this).Dispose();
			}
		}

		private void DestroyMappedFile()
		{
			FinalizeMappedFile();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyMappedFile();
					return;
				}
				finally
				{
					// The finally block still runs after the return above, so the base cleanup
					// happens even if DestroyMappedFile throws.
					base.Dispose(true);
				}
			}
			try
			{
				FinalizeMappedFile();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
