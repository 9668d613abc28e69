using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.Common;
using pdftron.SDF;
using pdftron.FDF;

namespace pdftron.PDF.Annots
{
	/// <summary>
	/// A Watermark annotation represents graphics that are to be "printed" at a
	/// fixed size and position on a page, regardless of the dimensions of the page itself.
	/// 
	/// This type of annotation is hidden from the user, does not interact with the mouse, and
	/// is printed by default.
	/// </summary>
	public partial class Watermark : Annot
	{
        #region Constructors
        /// <summary>
        /// Views an existing annotation as a Watermark; the base constructor does all the work.
        /// </summary>
        public Watermark(Annot ann) : base(ann)
        {
        }

        /// <summary>
        /// Wraps an SDF object as a Watermark annotation.
        /// </summary>
        public Watermark(Obj d) : base(d)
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
            // On both paths Destroy runs before the base, and the finally keeps the base call when
            // Destroy throws.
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
