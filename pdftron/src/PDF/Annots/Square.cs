/*
 * Disposes a square annotation by running Destroy and then, from a finally block, Markup's Dispose
 * with the caller's flag. The base step is not lost if Destroy throws.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.Common;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A Square annotation displays a rectangle on the page.
    /// </summary>
	public partial class Square : Markup
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths run identical steps, and the disposing value reaches the base unchanged.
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
