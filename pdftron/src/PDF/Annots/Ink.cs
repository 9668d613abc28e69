using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.Common;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// An Ink annotation consists of one or more sets of connected lines
    /// which are considered "drawn" with a freehand "ink".
    /// </summary>
	public partial class Ink : Markup
	{		      
        #region Destructor
        /// <summary>
        /// Frees the native part without the base Dispose step.
        /// </summary>
        private void Destruct()
        {
            Destroy();
        }

        /// <summary>
        /// Lets this method handle corrupted-state exceptions coming from native calls.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This class releases first, then the base, on both the explicit and the finalizer
            // path.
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
