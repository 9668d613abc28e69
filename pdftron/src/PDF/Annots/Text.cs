/*
 * Links a text annotation's teardown to Markup and lists its icons. Destroy runs first, then a
 * finally block calls the base Dispose with the caller's flag, so cleanup continues after a
 * failure.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A markup Text annotation gives its content in a short, easily digestible
    /// nugget that represents single idea.
    /// </summary>
	public partial class Text : Markup
	{		        
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches perform the same calls and only forward a different flag.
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

        #region Icon
		/// <summary>
		/// The seven named icons take 0 to 6, and e_Unknown = 7 comes after them.
		/// </summary>
		public enum Icon
		{
		    e_Comment		= 0,
		    e_Key			= 1,
		    e_Help		= 2,
		    e_NewParagraph	= 3,
		    e_Paragraph		= 4,
		    e_Insert		= 5,
			e_Note = 6,
			e_Unknown = 7,
		};
        #endregion
	}
}
