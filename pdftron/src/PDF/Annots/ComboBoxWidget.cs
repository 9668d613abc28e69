/*
 * Chains a combo box widget's teardown to Widget. Dispose(bool) calls Destroy first, and its
 * finally block hands the same disposing flag to the base Dispose, so base cleanup is not skipped
 * when Destroy fails.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A class representing a combo box widget annotation.
    /// </summary>
	public partial class ComboBoxWidget : Widget
	{		      
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing and non-disposing paths are identical apart from the boolean forwarded
            // to base.Dispose.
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
