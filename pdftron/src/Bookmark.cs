using System;

namespace pdftron
{
	namespace PDF
	{

		/// <summary>
		/// Represents an object in the outline tree.
		/// </summary>
		/// <remarks>
		/// The PDF Reference (3rd Ed) Section 8.2.2 describes the document Outline.
		/// </remarks>
		public partial class Bookmark : IDisposable
		{
			internal unsafe nortezo.PDF.Bookmark* mp_imp;
			internal object mp_keep_alive;

			/// <summary>
			/// Two nulls are equal and one null never is; only when both are set does it fall
			/// through to Equals, so l.Equals is never called on null.
			/// </summary>
			public static bool operator==(Bookmark l, Bookmark r)
			{
				if(object.ReferenceEquals(l, null) && object.ReferenceEquals(r, null)) {
					return true;
				}
				if(object.ReferenceEquals(l, null) && !object.ReferenceEquals(r, null)) {
					return false;
				}
				if(!object.ReferenceEquals(l, null) && object.ReferenceEquals(r, null)) {
					return false;
				}
				return l.Equals(r);
			}

			/// <summary>
			/// Defined through == so that both operators always agree.
			/// </summary>
			public static bool operator !=(Bookmark l, Bookmark r)
			{
				return !(l == r);
			}

			/// <summary>
			/// Both paths run the same _DisposeAux, so an explicit Dispose and finalization free
			/// the same state.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					_DisposeAux();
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
