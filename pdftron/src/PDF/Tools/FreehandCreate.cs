/*
 * Captures a freehand stroke drawn with the mouse and turns it into an ink annotation with a
 * closed popup on the page where the stroke started. The constructor lays a fresh transparent
 * InkCanvas over the view and wires its WPF mouse events to handlers that forward view-relative,
 * integer-truncated positions to the tool overrides. A press sets m_dragging and m_start and seeds
 * the point list, moves append points, and the release converts the collected screen points into
 * one page-space ink path while the document is locked. The annotation is built from m_point_list;
 * the InkCanvas strokes are only cleared, never read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using pdftron.PDF;
using pdftron.PDF.Annots;

namespace pdftron.PDF.Tools
{
    public class FreehandCreate : Tool
    {
        /// <summary>
        /// Screen points of the current stroke; the first entry comes from the mouse-down, and the
        /// list is cleared at each release, whether or not the stroke is saved.
        /// </summary>
        private List<Point> m_point_list;

        public FreehandCreate(PDFViewWPF impl)
            : base(impl)
        {
            try
            {
                m_point_list = new List<Point>();

                // Each construction creates a new InkCanvas for the view's InkPad before it is
                // added to the canvas.
                m_view.InkPad = new InkCanvas();
                if (!m_view.GetCanvas().Children.Contains(m_view.InkPad))
                {
                    m_view.GetCanvas().Children.Add(m_view.InkPad);
                }

                // Sized to the visible view and placed at the current scroll offsets so it covers
                // the on-screen area of the canvas.
                m_view.InkPad.Width = m_view.GetViewWidth();
                m_view.InkPad.Height = m_view.GetViewHeight();

                m_view.InkPad.SetValue(Canvas.LeftProperty, m_view.GetHScrollPos());
                m_view.InkPad.SetValue(Canvas.TopProperty, m_view.GetVScrollPos());

                m_view.InkPad.Background = System.Windows.Media.Brushes.Transparent;

                System.Windows.Media.Color m_stroke_color = System.Windows.Media.Colors.Red;
                m_view.InkPad.DefaultDrawingAttributes.Color = m_stroke_color;

                // Registered with handledEventsToo set to true so the press still reaches this
                // tool when the InkCanvas marks the mouse-down as handled.
                m_view.InkPad.AddHandler(Canvas.MouseDownEvent, new MouseButtonEventHandler(OnLeftButtonDown), true);
                m_view.InkPad.MouseLeftButtonUp += new MouseButtonEventHandler(OnLeftButtonUp);
                m_view.InkPad.MouseMove += new MouseEventHandler(OnMouseMove);
            }
            catch
            {
                // If any step fails, the partly set up tool is disposed before the exception is
                // rethrown to the caller.
                Dispose();
                throw;
            }
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_ink_create;
        }

        public override void OnLMouseDown(int x, int y, uint flags)
        {
            Point new_pt = new Point(x, y);
            m_point_list.Add(new_pt);
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Point mouse_move = e.GetPosition(m_view);
            System.Windows.Point mouse_position_imp = e.GetPosition(m_view);
            OnMouseMove((int)mouse_position_imp.X, (int)mouse_move.Y, 0);
        }

        public override void OnMouseMove(int x, int y, uint flags)
        {
            if (m_dragging)
            {
                Point new_pt = new Point(x, y);
                // Reads the last entry, so it relies on the press having added a point first.
                Point last_pt = m_point_list[m_point_list.Count - 1];
                // A point is kept only if it lies more than 2 units from the last kept point on
                // either axis: from (10,10), (12,11) is dropped and (13,10) is kept, which thins
                // out jitter.
                if ((Math.Abs(new_pt.x - last_pt.x) > 2) ||
                    (Math.Abs(new_pt.y - last_pt.y) > 2))
                {
                    m_point_list.Add(new_pt);
                }
            }
        }

        /// <summary>
        /// Starts a stroke: marks dragging, records the press as m_start (later used to pick the
        /// page) and seeds the point list through OnLMouseDown.
        /// </summary>
        private void OnLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_dragging = true;
            System.Windows.Point mouse_down = e.GetPosition(m_view);
            m_start = mouse_down;

            System.Windows.Point mouse_position = e.GetPosition(m_view);
            System.Windows.Point mouse_position_imp = e.GetPosition(m_view);
            OnLMouseDown((int)mouse_position_imp.X, (int)mouse_position.Y, 0);
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
            // Releases without a preceding press are ignored.
            if (m_dragging)
            {
                m_view.GetDoc().Lock();

                // The page is chosen by where the stroke started, and every point is converted
                // into that page's space even if the stroke crosses into another page.
                int page_num = m_view.GetPageNumberFromScreenPt(m_start.X, m_start.Y);
                Ink ink;

                // Off any page: the lock is released, the drawn strokes and points are discarded,
                // and no event is raised.
                if (page_num < 1)
                {
                    m_view.GetDoc().Unlock();
                    m_view.InkPad.Strokes.Clear();
                    m_point_list.Clear();
                    return;
                }

                // At least three kept points are needed before the release point is appended;
                // shorter strokes create no annotation but still fall through to the cleanup and
                // the AnnotationAddedEvent below.
                if (page_num > 0 && m_point_list.Count > 2)
                {
                    Point last_pt = new Point(x, y);
                    m_point_list.Add(last_pt);

                    Point first_pt = m_point_list[0];
                    double screen_pt_x = first_pt.x;
                    double screen_pt_y = first_pt.y;

                    m_view.ConvScreenPtToPagePt(ref screen_pt_x, ref screen_pt_y, page_num);
                    // The bounding rectangle starts as the zero-size rectangle at the first point
                    // and grows as each converted point is checked in the loop.
                    Rect pdf_rect = new Rect(screen_pt_x, screen_pt_y, screen_pt_x, screen_pt_y);

                    ink = Ink.Create((SDF.SDFDoc)m_view.GetDoc(), pdf_rect);
                    // The InkList entry is erased so the path is filled only by the SetPoint calls
                    // below.
                    ink.GetSDFObj().Erase("InkList");

                    for (int i = 0; i < m_point_list.Count; ++i)
                    {
                        Point curr_pt = m_point_list[i];
                        screen_pt_x = curr_pt.x;
                        screen_pt_y = curr_pt.y;
                        m_view.ConvScreenPtToPagePt(ref screen_pt_x, ref screen_pt_y, page_num);

                        if (pdf_rect.x1 > screen_pt_x)
                            pdf_rect.x1 = screen_pt_x;
                        else if (pdf_rect.x2 < screen_pt_x)
                            pdf_rect.x2 = screen_pt_x;

                        if (pdf_rect.y1 > screen_pt_y)
                            pdf_rect.y1 = screen_pt_y;
                        else if (pdf_rect.y2 < screen_pt_y)
                            pdf_rect.y2 = screen_pt_y;

                        Point new_pdf_pt = new Point(screen_pt_x, screen_pt_y);
                        // Every point goes into path 0 at index i, so the whole stroke becomes a
                        // single ink path.
                        ink.SetPoint(0, i, new_pdf_pt);
                    }

                    pdftron.PDF.Page page = m_view.GetDoc().GetPage(page_num);

                    // The ink is attached, refreshed and recorded as LastAddedMarkup only when the
                    // page number is within the view's page count.
                    if (page_num <= m_view.GetPageCount())
                    {
                        ink.RefreshAppearance();

                        page.AnnotPushBack(ink);
                        m_view.Update(ink, page_num);
                        m_view.LastAddedMarkup = new Annot(ink);
                    }
                    m_point_list.Clear();

                    // Add popup
                    double x2 = pdf_rect.x2;
                    double y2 = pdf_rect.y2;
                    // The popup is a 200 by 200 box placed 60 units right of the grown rectangle's
                    // x2/y2 corner and centred vertically on it: for a corner at (300, 500) it
                    // spans (360, 400) to (560, 600).
                    Popup popup = Popup.Create((SDF.SDFDoc)m_view.GetDoc(), new Rect(x2 + 60, y2 - 100, x2 + 260, y2 + 100));
                    popup.SetOpen(false);
                    popup.SetParent(ink);
                    ink.SetPopup(popup);
                    page.AnnotPushBack(popup);
                }
                m_view.GetDoc().Unlock();
                m_view.InkPad.Strokes.Clear();
                m_point_list.Clear();

                // Raised after every dragging release that lands on a page, including ones that
                // added nothing.
                System.Windows.RoutedEventArgs args = new System.Windows.RoutedEventArgs(PDFViewWPF.AnnotationAddedEvent);
                m_view.RaiseEvent(args);
            }
        }

        /// <summary>
        /// Forwards the WPF button-up, with its position taken relative to the view, to the release
        /// override.
        /// </summary>
        private void OnLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Point mouse_position = e.GetPosition(m_view);
            System.Windows.Point mouse_position_imp = e.GetPosition(m_view);
            OnLMouseReleased((int)mouse_position_imp.X, (int)mouse_position.Y, 0);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
