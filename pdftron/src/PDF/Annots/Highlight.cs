/*
 * Disposes a highlight annotation by running Destroy and then, inside a finally block,
 * TextMarkup's Dispose with the same flag. Base cleanup happens even if Destroy throws.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A Highlight annotation contains highlighted text.
    /// </summary>
	public partial class Highlight : TextMarkup
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The two branches are the same except for the literal flag forwarded to the base
            // class.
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
