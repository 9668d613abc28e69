/*
 * Adds shortcut members to FileSpec. Create defaults its third argument to true, and Export with
 * no argument passes an empty string. The equality operators treat two nulls as equal and one null
 * as unequal, and otherwise defer to Equals.
 */
using System;

namespace pdftron
{
	namespace PDF
	{

		/// <summary>
		/// File specifications can be used to help refer to external files.
		/// 
		/// NOTE: some of the methods below might throw exceptions.
		/// </summary>
		public partial class FileSpec : IDisposable
		{
			internal unsafe nortezo.PDF.FileSpec* mp_imp;
			internal object mp_keep_alive;

			public static FileSpec Create(SDF.SDFDoc doc, String path)
			{
				return Create(doc, path, true);
			}

			public static bool operator==(FileSpec l, FileSpec r)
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
				// Both sides are non-null here, so Equals decides the result; when both are null,
				// == returns true without calling Equals.
				return l.Equals(r);
			}

			public static bool operator !=(FileSpec l, FileSpec r)
			{
				return !(l == r);
			}

			public bool Export()
			{
				return Export("");
			}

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
