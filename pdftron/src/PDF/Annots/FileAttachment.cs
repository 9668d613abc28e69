/*
 * Declares the file attachment annotation's teardown and its icon choices. Dispose(bool) runs
 * Destroy and then, in a finally block, Markup's Dispose with the caller's flag, so base cleanup
 * follows even after an exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A FileAttachment annotation contains a reference to a file, which is
    /// typically embedded in the PDF file.
    /// </summary>
	public partial class FileAttachment : Markup
	{	
        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each branch mirrors the other. Only the true or false given to the base differs.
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
		/// Values 0 to 3 name the four icons, and e_Unknown = 4 follows them as the last value.
		/// </summary>
		public enum Icon
		{
		    e_Graph		= 0,
		    e_PushPin		= 1,
		    e_Paperclip	= 2,
		    e_Tag			= 3,
			e_Unknown		= 4,
		};
        #endregion // Icon
	}
}
