/*
 * Tears down a text widget. Destroy runs first, and a finally block then calls Widget's Dispose
 * with the same disposing flag, keeping the base cleanup if Destroy throws.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A class representing a text widget annotation.
    /// </summary>
    public partial class TextWidget : Widget				
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The two paths are identical except for the true or false passed to the base.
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
