/*
 * Wraps a screen annotation built from an Annot or an Obj and disposes it with Destroy followed by
 * Annot's Dispose. It also declares scaling and icon-caption enums with the same names and values
 * as those nested in Widget.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.SDF;
using pdftron.FDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// A Screen annotation specifies a region of a page upon which media
    /// clips may be played.
    /// It also serves as an object from which actions can be triggered.
    /// </summary>
	public partial class Screen : Annot
	{
        #region Constructors
        /// <summary>
        /// Each constructor forwards to the matching Annot constructor without adding state.
        /// </summary>
        public Screen(Annot ann) : base(ann)
        {
        }

        public Screen(Obj d) : base(d)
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
            // Both branches run Destroy, then base.Dispose from a finally block, so base cleanup
            // is kept on failure.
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

        #region ScaleType
		/// <summary>
		/// This enum is a separate type from Widget.ScaleType despite the matching values 0 and 1.
		/// Passing one where the other is expected needs an explicit cast.
		/// </summary>
		public enum ScaleType
		{
		    e_Anamorphic		= 0,
		    e_Proportional		= 1
		};
        #endregion

        #region ScaleCondition
		public enum ScaleCondition
		{
		    e_Always		= 0,
		    e_WhenBigger	= 1,
		    e_WhenSmaller	= 2,
		    e_Never		= 3
		};
        #endregion

        #region IconCaptionRelation
		/// <summary>
		/// The seven relations run from e_NoIcon = 0 to e_COverlayI = 6 and mirror
		/// Widget.IconCaptionRelation value for value.
		/// </summary>
		public enum IconCaptionRelation
		{
                        e_NoIcon            = 0,
			e_NoCaption         = 1,
			e_CBelowI           = 2,
			e_CAboveI           = 3,
                        e_CRightILeft       = 4,
			e_CLeftIRight       = 5,
			e_COverlayI        = 6
		};
        #endregion 
	}
}
