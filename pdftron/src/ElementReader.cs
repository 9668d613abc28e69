/*
 * Gives ElementReader shortcut Begin overloads that pass null for any omitted resource dictionary
 * or optional-content context. It also adds a Dispose that calls _Destroy when disposed explicitly
 * and _DisposeAux from a finalizer.
 */
using System;

namespace pdftron {
	namespace PDF
	{

		/// <summary>
		/// ElementReader is used to read the elements of a page or of a content stream.
		/// </summary>
		public partial class ElementReader : IDisposable
		{
			internal unsafe nortezo.PDF.ElementReader* mp_imp;
			internal object mp_keep_alive;
			internal object mp_page_keep_alive;
			internal object mp_ocg_ctx_keep_alive;

			public void Begin(SDF.Obj content_stream, SDF.Obj resource_dict)
			{
				Begin(content_stream, resource_dict, (OCG.Context)null);
			}

			public void Begin(SDF.Obj content_stream)
			{
				Begin(content_stream, null, (OCG.Context)null);
			}

			public void Begin(Page page)
			{
				Begin(page, (OCG.Context)null);
			}

			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					_Destroy();
				}
				else
				{
					_DisposeAux();
				}
			}

			public void Dispose()
			{
				Dispose(true);
				// SuppressFinalize after cleanup stops the finalizer from releasing the native
				// reader a second time.
				GC.SuppressFinalize(this);
			}
		}

	}
}
