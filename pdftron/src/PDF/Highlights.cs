using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.Common;
using pdftron.SDF;

namespace pdftron.PDF
{
	/// <summary>
	/// PDF Highlights provides a mechanism to retrieve
	/// highlighting information from the PDF in a very similar
	/// manner to the older PDF Annotation Highlighing semantic.
	///
	/// This object provides an iterator semantic. This object
	/// thus begins at some position in the highlight list. This
	/// object cannot be used after any other highlight related
	/// function has been called.
	///
	/// Usage:
	/// using(PDFHighlights list = GetHighlights())
	/// {
	///		while(list.HasNext())
	///  	{
	///			... Get Info from (list.GetCurrent())
	///			list.Next();
	///		}
	///	}
	/// </summary>
	public partial class Highlights : IDisposable
	{									
        #region Destructor

        /// <summary>
		/// Dispose global and internal resources.		
		/// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Explicit disposal goes through Destruct; finalization calls Destroy directly and
            // skips it.
            if (disposing)
            {
                Destruct(); 
            }
            else
            {
                // Called by the garbage collector: release the unmanaged resources only.
                Destroy();
            }
        }

		/// <summary>
		/// Destroys the Highlight Iterator.
		/// </summary>		
		public void Dispose()
		{
			// If Dispose(true) throws, the SuppressFinalize call below is not reached.
			Dispose(true);

			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue 
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		#endregion Destructor

        /// <summary>
        /// Native iterator. It cannot be used once any other highlight function has been called.
        /// </summary>
        internal unsafe nortezo.PDF.Highlights* mp_imp;
	}
}
