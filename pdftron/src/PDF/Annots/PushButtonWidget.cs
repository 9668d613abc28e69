/*
 * Disposes a push button widget by calling Destroy and then Widget's Dispose from a finally block.
 * The base cleanup always follows, and the disposing flag is passed along unchanged.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;
using pdftron.FDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A class representing a push button widget annotation.
    /// </summary>
	public partial class PushButtonWidget : Widget
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each branch does the same thing. The only difference is the true or false forwarded
            // to the base.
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
