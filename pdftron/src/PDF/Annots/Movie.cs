/*
 * Represents a movie annotation that can be built from an Annot or an Obj. Its disposal runs
 * Destroy and then, in a finally block, Annot's Dispose with the caller's flag.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A Movie annotation contains animated graphics and sound to be presented
    /// on the computer screen and through the speakers. 
    /// </summary>
	public partial class Movie : Annot
	{
        #region Constructors
        /// <summary>
        /// These constructors pass their argument straight to Annot and do nothing else.
        /// </summary>
        public Movie(Annot ann) : base(ann)
        {
        }

        public Movie(Obj d) : base(d)
        {
        }

        #endregion

        #region Destructor
        private void Destruct()
        {
            Destroy();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call Destroy and then the base. Only the forwarded flag changes
            // between them.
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
