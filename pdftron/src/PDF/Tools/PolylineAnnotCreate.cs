/*
 * Defines the polyline and polygon creation tools; both record the press point and, on release,
 * route the dragged rectangle through TextMarkupAnnotCreate.AddAnnot with their CreateAnnot
 * override. PolygonAnnotCreate inherits all the handling and changes only the reported mode and
 * its own CreateAnnot, which also returns null, so AddAnnot adds no annotation and raises no event
 * for either tool.
 */
using System.Windows.Input;
using pdftron.SDF;

namespace pdftron.PDF.Tools
{
    /// <summary>
    /// Placeholder polyline tool: it sets a cross cursor, and a click hands the rectangle to
    /// CreateAnnot, which adds nothing here.
    /// </summary>
    public class PolylineAnnotCreate : Tool
    {
        public PolylineAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
            try
            {
                m_view.Cursor = Cursors.Cross;
                return;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_polyline_create;
        }

        public override void OnMouseMove(int x, int y, uint flags)
        {

        }

        public override void OnLMouseDown(int x, int y, uint flags)
        {
            m_start = new System.Windows.Point(x, y);
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
            // Nothing checks m_dragging here, so every release goes through AddAnnot, which
            // returns early when the press point is off any page.
            TextMarkupAnnotCreate.AddAnnot(m_view, m_start, x, y, CreateAnnot);
        }

        public override void OnMouseLDoubleClick(int x, int y, uint flags)
        {

        }

        /// <summary>
        /// Factory given the page-space rectangle; returning null tells AddAnnot to add nothing.
        /// </summary>
        virtual protected Obj CreateAnnot(Rect r)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class PolygonAnnotCreate : PolylineAnnotCreate
    {
        public PolygonAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
            try
            {
                m_view.Cursor = System.Windows.Input.Cursors.Cross;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_polygon_create;
        }

        override protected Obj CreateAnnot(Rect r)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
