using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using pdftron.Common;
using pdftron.SDF;
using pdftron.FDF;
using pdftron.PDF;

namespace pdftron.PDF.Annots
{
    /// <summary>
    /// There is one widget annotation for each field, but it might have a number
    /// of children to describe the layout and interaction of the field. A widget
    /// annotation provides the visual representation of the field. It will always
    /// have a visual appearance.
    /// </summary>
	public partial class Widget : Annot
	{
        #region Constructors
        /// <summary>
        /// Views an existing annotation as a Widget; the body adds nothing to the base constructor.
        /// </summary>
        public Widget(Annot ann) : base(ann)
        {
        }

        /// <summary>
        /// Wraps an SDF object as a Widget annotation.
        /// </summary>
        public Widget(Obj d) : base(d)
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
            // Destroy runs on both paths. base.Dispose in finally receives the incoming flag even
            // if Destroy throws.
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
		/// e_toggle (4) exists only here; Link.HighlightingMode stops at e_push (3).
		/// </summary>
		public enum HighlightingMode
		{
		    e_none		= 0,
		    e_invert		= 1,
		    e_outline	= 2,
		    e_push	= 3,
		    e_toggle		= 4
		};
        #endregion

        #region ScaleType
		/// <summary>
		/// These enums match Screen's by name and value but are separate types, so converting
		/// between them takes a cast.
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
