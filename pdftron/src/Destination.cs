using System;

namespace pdftron
{
	namespace PDF
	{

		/// <summary>
		/// An explicit destination specifies the page of the document
		/// to be displayed, the location within that page to be shown
		/// either at the left of the window or at the top, and the magnification
		/// factor to be used when displaying the page. (See PDF Ref 8.2.1)
		/// 
		/// An ExplicitDest is always an array whose first element is a page
		/// number or a reference to a page object. This indicates the page
		/// to be displayed. The remaining arguments specifies the location
		/// in that page and the fit.
		/// </summary>
		/// <remarks>
		/// <code>
		/// // Examples of explicit view destination arrays are as follows:
		///
		/// \code
		/// [page /XYZ left top zoom]
		/// [page /Fit]
		/// [page /FitH top]
		/// [page /FitV left]
		/// [page /FitR left bottom right top]
		/// [page /FitB]
		/// [page /FitBH top]
		/// [page /FitBV ]
		/// \endcode
		/// </code>
		/// </remarks>
		public partial class Destination : IDisposable
		{
			internal unsafe nortezo.PDF.Destination* mp_imp;
			internal object mp_keep_alive;

			/// <summary>
			/// Values 0 to 7 follow the order of the fit forms listed above, XYZ first and FitBV
			/// last.
			/// </summary>
			public enum FitType
			{
			  e_XYZ = 0, 
			  e_Fit = 1,
			  e_FitH = 2,
			  e_FitV = 3,
			  e_FitR = 4,
			  e_FitB = 5,
			  e_FitBH = 6,
			  e_FitBV = 7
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
