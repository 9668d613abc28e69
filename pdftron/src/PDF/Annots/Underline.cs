/*
 * Disposes an underline annotation by running Destroy and then TextMarkup's Dispose in a finally
 * block with the same flag. Base cleanup happens regardless of an exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// An Underline annotation indicates that text has been underlined.
    /// </summary>
	public partial class Underline : TextMarkup
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Apart from the forwarded flag, both branches do exactly the same work.
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion // Destructor
	}
}
