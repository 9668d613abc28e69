using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A redaction annotation identifies content that is intended to be removed from the document.
    /// </summary>
	public partial class Redaction : Markup
	{
        #region Destructor
        /// <summary>
        /// Native release only, without the base Dispose step.
        /// </summary>
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call Destroy first and leave base.Dispose to finally, so base cleanup
            // survives a throw.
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

        /** @name QuadForm
         *  Specifies the form in which the text in the region specified by this redaction annotation
         *  will be presented after the content has been removed.
         */
        /** @{ */
        /// <summary>
        /// Specifies the form in which the text in the region specified by this redaction annotation
        /// will be presented after the content has been removed.
        /// </summary>
        public enum QuadForm
        {
            /// <summary>
            /// Only the first value is explicit: e_Centered is 1, e_RightJustified 2 and e_None 3.
            /// Inserting a member shifts every value after it.
            /// </summary>
            e_LeftJustified = 0,
            e_Centered,
            e_RightJustified,
            e_None,
        };
		/** @} */
	}
}
