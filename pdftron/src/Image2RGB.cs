using System;

namespace pdftron
{
	namespace PDF
	{

		/// <summary>
		/// Image2RGB is a filter that converts images stored using native
		/// colorspace of 1,2,3, or 4 components per sample to an RGB representation
		/// that uses 3 color components per sample (e.g, useful for rendering
		/// non-RGB image data).
		/// </summary>
		/// <remarks>
		/// Image2RGB could be used to convert image data supplied in,
		/// for example, CMYK colorspace to an RGB representation so
		/// the image can be displayed using an RGB system such as Win32
		/// </remarks>
		public partial class Image2RGB : pdftron.Filters.Filter, IDisposable
		{
			/// <summary>
			/// Each branch frees this class's state in try and always calls the Filter base in
			/// finally, so a throw here still lets the base release its part.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					try
					{
						_Destroy();
					}
					finally
					{
						// Passes true so the base takes its own managed path as well.
						base.Dispose(true);
					}
				}
				else {
					try
					{
						_DisposeAux();
					}
					finally
					{
						base.Dispose(false);
					}
				}
			}
		}
	}
}
