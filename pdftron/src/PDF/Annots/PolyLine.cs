/*
 * Handles a polyline annotation's disposal and lists its intent types. Destroy runs first, then
 * Line's Dispose with the same flag inside a finally block, so base cleanup survives a throwing
 * Destroy.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.Common;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A PolyLine annotation display a sequence of connected straight line
    /// segments on the page.
    /// </summary>
	public partial class PolyLine : Line
	{
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing and finalizing branches perform the same steps and differ only in the
            // value passed to base.Dispose.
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

        #region IntentType
		/// <summary>
		/// The three named intents take 0 to 2, and e_Unknown = 3 is placed last.
		/// </summary>
		public enum IntentType
		{
		    e_PolygonCloud		=	0,
		    e_PolyLineDimension	=	1,
		    e_PolygonDimension	=	2,
			e_Unknown = 3,
		};
        #endregion 
	}
}
