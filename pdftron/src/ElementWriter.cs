/*
 * Adds shortcut Begin overloads to ElementWriter that fill in default arguments and forward to the
 * fullest overloads. It also adds a Dispose that calls _Destroy on explicit disposal and
 * _DisposeAux from a finalizer.
 */
using System;

namespace pdftron
{
	namespace PDF
	{

		/// <summary>
		/// ElementWriter is used to write elements to a page or to a content stream.
		/// </summary>
		public partial class ElementWriter : IDisposable
		{
			internal unsafe nortezo.PDF.ElementWriter* mp_imp;
			internal object mp_keep_alive;
			internal object mp_page_keep_alive;

			public enum WriteMode
			{
			  e_underlay = 0, e_overlay = 1, e_replacement = 2
			}

			public void Begin(SDF.Obj stream_obj_to_update, bool compress)
			{
				Begin(stream_obj_to_update, compress, null);
			}

			/// <summary>
			/// Writing to a whole document through this overload always turns compression on.
			/// </summary>
			public void Begin(SDF.SDFDoc doc)
			{
				Begin(doc, true);
			}

			public void Begin(Page page, WriteMode placement, bool page_coord_sys, bool compress)
			{
				Begin(page, placement, page_coord_sys, compress, null);
			}

			/// <summary>
			/// Each shorter page overload fills in what it drops: compress becomes true, then
			/// page_coord_sys becomes true, then placement becomes e_overlay. A null is always
			/// passed last.
			/// </summary>
			public void Begin(Page page, WriteMode placement, bool page_coord_sys)
			{
				Begin(page, placement, page_coord_sys, true, null);
			}

			public void Begin(Page page, WriteMode placement)
			{
				Begin(page, placement, true, true, null);
			}

			public void Begin(Page page)
			{
				Begin(page, WriteMode.e_overlay, true, true, null);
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
				GC.SuppressFinalize(this);
			}
		}

	}
}
