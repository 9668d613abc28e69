using System;

namespace pdftron
{
	namespace PDF
	{

		/// <summary>
		/// ElementBuilder is used to create new elements.
		/// </summary>
		public partial class ElementBuilder : IDisposable
		{
			/// <summary>
			/// Pointer to the native builder; it stays owned by this wrapper until disposal.
			/// </summary>
			internal unsafe nortezo.PDF.ElementBuilder* mp_imp;

			/// <summary>
			/// Disposing from Dispose runs _Destroy; from a finalizer only _DisposeAux runs.
			/// </summary>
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
