/*
 * Lets the user drag out an ellipse and turns it into a circle annotation with a closed popup. A
 * press records m_start and creates a WPF Ellipse that, while m_dragging is set, is passed to
 * DrawAnnotShape on each move with the start and current points. The release builds the annotation
 * in page space under the document lock, then passes the Ellipse to RemoveAnnotShape.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using pdftron.PDF.Annots;
using pdftron.PDF;
using pdftron.SDF;

namespace pdftron.PDF.Tools
{
    public class OvalCreate : Tool
    {
        /// <summary>
        /// WPF shape for the drag in progress; replaced at each press and null before the first.
        /// </summary>
        private Ellipse ellipse = null;

        public OvalCreate(PDFViewWPF impl)
            : base(impl)
        {
            try
            {
                m_dragging = false;
                m_view.Cursor = System.Windows.Input.Cursors.Cross;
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
            return PDFViewWPF.ToolMode.e_oval_create;
        }

        public override void OnLMouseDown(int x, int y, uint flags)
        {
            System.Windows.Point start = new System.Windows.Point(x, y);
            m_start = start;
            ellipse = new Ellipse();
        }

        public override void OnMouseMove(int x, int y, uint flags)
        {
            // The cross cursor is reapplied on every move.
            m_view.Cursor = System.Windows.Input.Cursors.Cross;
            System.Windows.Point mouse = new System.Windows.Point(x, y);
            m_mouse = mouse;

            if (m_dragging)
            {
                Ellipse ellipse = this.ellipse;
                if (ellipse != null)
                {
                    DrawAnnotShape(ellipse, m_start, m_mouse, false, false);
                }
            }
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
            if (m_dragging == true)
            {
                m_view.GetDoc().Lock();
                // The page comes from the press point, and the release point is converted into
                // that same page's space.
                int page_num = m_view.GetPageNumberFromScreenPt(m_start.X, m_start.Y);
                // Off any page: the lock is released and the shape removed, with no annotation and
                // no event.
                if (page_num < 1)
                {
                    m_view.GetDoc().Unlock();
                    RemoveAnnotShape(ellipse);
                    return;
                }
                if (page_num > 0 && page_num <= m_view.GetPageCount())
                {
                    pdftron.PDF.Annots.Circle circle;
                    // The rectangle keeps the press corner as x1/y1 and the release corner as
                    // x2/y2 in the order dragged, without sorting them.
                    pdftron.PDF.Rect bbox = new pdftron.PDF.Rect();
                    double x2 = m_start.X;
                    double y2 = m_start.Y;
                    m_view.ConvScreenPtToPagePt(ref x2, ref y2, page_num);
                    bbox.x1 = x2;
                    bbox.y1 = y2;
                    double x1 = x;
                    double y1 = y;
                    m_view.ConvScreenPtToPagePt(ref x1, ref y1, page_num);
                    bbox.x2 = x1;
                    bbox.y2 = y1;
                    circle = pdftron.PDF.Annots.Circle.Create((SDF.SDFDoc)m_view.GetDoc(), bbox);
                    circle.RefreshAppearance();
                    pdftron.PDF.Page page = m_view.GetDoc().GetPage(page_num);
                    page.AnnotPushBack(circle);

                    // Add popup
                    double pdf_x2 = bbox.x2;
                    double pdf_y2 = bbox.y2;
                    // The popup is a 200 by 200 box 60 units right of the release corner, centred
                    // vertically on it: a release at page point (200, 300) gives (260, 200) to
                    // (460, 400).
                    Popup popup = Popup.Create((SDF.SDFDoc)m_view.GetDoc(),
						new pdftron.PDF.Rect(pdf_x2 + 60.0, pdf_y2 - 100.0, pdf_x2 + 260.0, pdf_y2 + 100.0));
                    popup.SetParent(circle);
                    popup.SetOpen(false);
                    circle.SetPopup(popup);
                    page.AnnotPushBack(popup);

                    m_view.Update(circle, page_num);
                    m_view.LastAddedMarkup = new Annot(circle);
                    m_view.GetDoc().Unlock();

					RemoveAnnotShape(ellipse);
                }
                else
                {
                    // A page number above the page count only releases the lock; the shape is left
                    // in place and the event below is still raised.
                    m_view.GetDoc().Unlock();
                }

                System.Windows.RoutedEventArgs args = new System.Windows.RoutedEventArgs(PDFViewWPF.AnnotationAddedEvent);
                m_view.RaiseEvent(args);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
