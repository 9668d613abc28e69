using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.Common;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A Polygon annotation display closed polygons on the page.
    /// Such polygons may have any number of vertices connected by straight lines.
    /// </summary>
	public partial class Polygon : PolyLine
	{		      
        #region Destructor
        /// <summary>
        /// Native release alone; Dispose adds the base class step after it.
        /// </summary>
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each branch runs Destroy, then base.Dispose in finally with the incoming flag. A
            // throw in Destroy does not skip base cleanup.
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
