/*
 * Links a free text annotation's disposal to Markup and lists its intent names. Destroy runs
 * first, and a finally block then calls the base Dispose with the same flag.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
	public partial class FreeText : Markup
	{		        		
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths do the same work. They pass the disposing value through unchanged.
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

        #region IntentName
		public enum IntentName
		{
		    e_FreeText		= 0,
		    /// <summary>
		    /// The numbers do not follow declaration order: Callout is 1 and TypeWriter is 2. Code
		    /// that converts by position rather than by the explicit values gets them swapped.
		    /// </summary>
		    e_FreeTextTypeWriter	= 2,
			e_FreeTextCallout = 1,
			e_Unknown = 3,
		};
        #endregion // IntentName
	}
}
