/*
 * Releases a squiggly annotation. Destroy is called first, and TextMarkup's Dispose follows in a
 * finally block with the same flag, so base cleanup still occurs after an exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A Squiggly annotation underlines text with a zigzagging line.
    /// </summary>
	public partial class Squiggly : TextMarkup
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The two branches mirror each other except for the boolean handed on.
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
