/*
 * Base for the text-markup tools. A press clears the selection and records the start, moves select
 * text between the start and the pointer, and the release hands the dragged rectangle to AddAnnot
 * together with the tool's CreateAnnot. AddAnnot, also used by the polyline tools, converts both
 * corners into the start page's space and lets the factory build the object; the highlight,
 * underline and strike-out subclasses return real annotations, while the base and squiggly
 * versions return null, so nothing is added for them.
 */
using System.Linq;
using System.Windows;

using pdftron;
using pdftron.SDF;
using pdftron.PDF;
using pdftron.PDF.Annots;

namespace pdftron.PDF.Tools
{
    public class TextMarkupAnnotCreate : Tool
    {
        public TextMarkupAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
            try
            {
                m_view.Cursor = System.Windows.Input.Cursors.IBeam;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public override void OnMouseMove(int x, int y, uint flags)
        {
            m_view.Cursor = System.Windows.Input.Cursors.IBeam;

            if (m_dragging)
            {
                // Selection is only visual feedback; the annotation rectangle comes from the two
                // mouse points, not from the selected text.
                m_view.Select(x, y, m_start.X, m_start.Y);
            }
        }

        public override void OnLMouseDown(int x, int y, uint flags)
        {
            // Any earlier selection is dropped at each press.
            m_view.ClearSelection();
            m_start = new System.Windows.Point(x, y);
            m_dragging = true;
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
            if (m_dragging)
            {
                // Cleared first so a later release without a new press adds nothing.
                m_dragging = false;
                AddAnnot(m_view, m_start, x, y, CreateAnnot);
            }
        }

        /// <summary>
        /// Has create make the annotation for the rectangle dragged from start to (x, y) on the
        /// page under start, puts it on that page and shows it.
        /// </summary>
        internal static void AddAnnot(PDFViewWPF view, System.Windows.Point start, int x, int y, System.Func<Rect, Obj> create)
        {
            // Off any page it returns before locking, so there is no annotation and no event.
            int page_num = view.GetPageNumberFromScreenPt(start.X, start.Y);
            if (page_num < 1)
                return;
            // Both corners are converted into the start page's space and kept in the order
            // dragged: a drag from right to left gives x1 greater than x2.
            double x1 = start.X, y1 = start.Y, x2 = x, y2 = y;
            view.ConvScreenPtToPagePt(ref x1, ref y1, page_num);
            view.ConvScreenPtToPagePt(ref x2, ref y2, page_num);
            // The lock covers only the factory call and the page update; the event is raised after
            // unlocking and only when an annotation was added.
            view.GetDoc().Lock();
            Obj obj = create(new Rect(x1, y1, x2, y2));
            // A null result from create means nothing to add, which is how the null-returning
            // tools add nothing.
            Annot annot = obj == null ? null : new Annot(obj);
            if (annot != null)
            {
                annot.RefreshAppearance();
                view.GetDoc().GetPage(page_num).AnnotPushBack(annot);
                view.Update(annot, page_num);
                view.LastAddedMarkup = new Annot(annot);
            }
            view.GetDoc().Unlock();
            if (annot != null)
                view.RaiseEvent(new RoutedEventArgs(PDFViewWPF.AnnotationAddedEvent));
        }

        /// <summary>
        /// The base returns null, so a plain TextMarkupAnnotCreate adds nothing on release.
        /// </summary>
        virtual protected Obj CreateAnnot(Rect rectangle)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class HighlightAnnotCreate : TextMarkupAnnotCreate
    {
        public HighlightAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_highlight_create;
        }

        protected override Obj CreateAnnot(Rect rectangle)
        {
            Highlight highlight = Highlight.Create((SDF.SDFDoc)m_view.GetDoc(), rectangle);
            // Only the underlying SDF object is returned; AddAnnot wraps it in an Annot before
            // refreshing and adding it.
            return highlight.GetSDFObj();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class UnderlineAnnotCreate : TextMarkupAnnotCreate
    {
        public UnderlineAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_underline_create;
        }

        protected override Obj CreateAnnot(Rect rectangle)
        {
            Underline underline = Underline.Create((SDF.SDFDoc)m_view.GetDoc(), rectangle);

            return underline.GetSDFObj();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class StrikeOutAnnotCreate : TextMarkupAnnotCreate
    {
        public StrikeOutAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_strikeout_create;
        }

        protected override Obj CreateAnnot(Rect rectangle)
        {
            StrikeOut strikeout = StrikeOut.Create((SDF.SDFDoc)m_view.GetDoc(), rectangle);

            // Strike-outs are coloured red (RGB 1, 0, 0); the other subclasses here set no colour.
            strikeout.SetColor(new ColorPt(1, 0, 0));

            return strikeout.GetSDFObj();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class SquigglyAnnotCreate : TextMarkupAnnotCreate
    {
        public SquigglyAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_squiggly_create;
        }

        protected override Obj CreateAnnot(Rect rectangle)
        {
            // Returns null, so squiggly drags add no annotation and raise no event.
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
