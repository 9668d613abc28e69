/*
 * Tears down a list box widget. Destroy is called first, and a finally block then invokes Widget's
 * Dispose with the same disposing flag, so the base is cleaned even after an exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A class representing a list box widget annotation.
    /// </summary>
	public partial class ListBoxWidget : Widget
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Apart from the boolean handed to the base, the two branches are identical.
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
