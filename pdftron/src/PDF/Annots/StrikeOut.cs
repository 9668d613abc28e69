/*
 * Disposes a strike-out annotation in two steps: this class's Destroy, then TextMarkup's Dispose
 * from a finally block with the same flag. A throwing Destroy does not stop the base cleanup.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A StrikeOut annotation indicates text that has been struck out.
    /// </summary>
	public partial class StrikeOut : TextMarkup
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The explicit-dispose and finalizer branches match apart from the flag value.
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
