/*
 * Releases the stream adapter and then the base Filter. The finally blocks make the base step run
 * even when the adapter step returns early or throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using pdftron;
using nortezo.SDF;
namespace pdftron.Filters
{
	public partial class StreamAdapterFilter : Filter
	{
		internal unsafe StreamContainer* m_native_container;

		private void DestroyStreamAdapter()
		{
			FinalizeStreamAdapter();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyStreamAdapter();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				FinalizeStreamAdapter();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
