/*
 * Wraps a link annotation. It builds one from an existing Annot or a raw Obj, releases it through
 * Destroy followed by Annot's Dispose, and names its highlighting modes.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.Common;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A Link annotation represents either a hypertext link to a destination
    /// elsewhere in the document or an action to be performed.
    /// </summary>
	public partial class Link : Annot
	{
        /// <summary>
        /// Both constructors only forward their argument to the matching Annot constructor and add
        /// no state of their own.
        /// </summary>
        public Link(Annot ann) : base(ann)
        {
        }

        public Link(Obj d) : base(d)
        {
        }

        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Destroy runs before the base Dispose. The finally block keeps the base step even on
            // failure, and the flag is passed through unchanged.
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

        #region HighlightingMode
        /// <summary>
        /// Unlike Widget.HighlightingMode, this set stops at e_push = 3 and has no toggle value.
        /// </summary>
        public enum HighlightingMode
		{
		    e_none		= 0,
		    e_invert		= 1,
		    e_outline	= 2,
		    e_push	= 3,
		};
        #endregion 
	}
}
