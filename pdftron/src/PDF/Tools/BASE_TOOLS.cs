/*
 * Mouse and keyboard tools for a WPF PDF viewer: panning, rectangular and structural text
 * selection, zoom rubber bands, and creation of line, arrow, rectangle, link, form-field and
 * free-text annotations. Every class derives, directly or through another tool, from Tool and
 * overrides its mouse and key handlers. The handlers receive screen coordinates and act on the
 * viewer held in m_view, sharing inherited drag state such as m_start, m_dragging and
 * m_LBT_clicked. The creation tools follow one path: a press records the start point and a preview
 * shape, and moves redraw the preview while dragging. A release locks the document, converts both
 * corners to page coordinates, adds the annotation with a closed popup beside it, updates the view
 * and raises AnnotationAddedEvent. Subclasses change this path through small virtual hooks:
 * isArrow, CreateAnnot, IsCallout and IsTypewriter.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using pdftron;
using pdftron.SDF;
using pdftron.Filters;
using pdftron.PDF;
using pdftron.PDF.Annots;

namespace pdftron.PDF.Tools
{
    /// <summary>
    /// Pan scrolls the document against the pointer's movement while dragging, clears the selection
    /// on a near-still release, and on double-click shows, toggles or creates the popup of the
    /// markup annotation under the pointer.
    /// </summary>
    public class Pan : pdftron.PDF.Tools.Tool
    {
        /// <summary>
        /// Last pointer position seen by this tool, in screen pixels; each drag step scrolls by the
        /// difference from it and then replaces it.
        /// </summary>
        private int m_point_x = 0;
        private int m_point_y = 0;
        public Pan(PDFViewWPF impl) : base (impl) { m_dragging = false;}
        /// <summary>
        /// Overrides Tool's GetType to return a ToolMode rather than a System.Type; every tool in
        /// this file reports its mode this way.
        /// </summary>
        public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_pan; }
        /// <summary>
        /// Records only the press point used for incremental scrolling; m_start and m_dragging are
        /// inherited and are not set by this handler.
        /// </summary>
        public override void OnLMouseDown(Int32 x, Int32 y, UInt32 flags) { m_point_x = x; m_point_y = y;}
        public override void OnLMouseReleased(Int32 x, Int32 y, UInt32 flags) {
            // A release within 1 pixel of m_start on both axes (a difference below 2) counts as a
            // click rather than a pan, so it clears the selection; e.g. start (100,100) and
            // release (101,99) clears it, while release (102,100) does not.
            if (m_dragging && Math.Abs(x - m_start.X) < 2 && Math.Abs(y - m_start.Y) < 2)
            {
                m_view.ClearSelection();
            }
        }
        public override void OnMouseMove(Int32 x, Int32 y, UInt32 flags) {
            m_view.Cursor = Cursors.Arrow;
            if (m_dragging) {
                // The scroll offset grows by the previous minus the current pointer position, so
                // the content follows the hand: a pointer moving from x=100 to x=90 raises the
                // horizontal offset by 10.
                m_view.m_scrollviewer.ScrollToHorizontalOffset(m_view.GetHScrollPos() + m_point_x - (Int32)x);
                m_view.m_scrollviewer.ScrollToVerticalOffset(m_view.GetVScrollPos() + m_point_y - (Int32)y);
                // Storing the current point makes the next move scroll only by its own increment;
                // otherwise each move would reapply the whole distance from the press.
                m_point_x = (Int32)x;
                m_point_y = (Int32)y;
            }
        }
        public override void OnMouseLDoubleClick(Int32 x, Int32 y, UInt32 flags) {
            pdftron.SDF.Obj annot;
            // The names are swapped here and swapped back in the call below, so GetAnnotationAt
            // receives (x, y) in that order.
            double sx = (double)y;
            double sy = (double)x;
            if ((annot = m_view.GetAnnotationAt(sy, sx)) != null)
            {
                // Wraps the SDF object found under the pointer; invalid results are ignored by the
                // IsValid check.
                Annot markup = new Annot(annot);
                if (markup.IsValid())
                {
                    // These types are ignored on double-click; every other valid type is treated
                    // as a Markup below.
                    switch (markup.GetType())
                    {
                        case Annot.Type.e_Link:
                        case Annot.Type.e_FreeText:
                        case Annot.Type.e_FileAttachment:
                        case Annot.Type.e_Sound:
                        case Annot.Type.e_Movie:
                        case Annot.Type.e_Widget:
                        case Annot.Type.e_3D:
                        case Annot.Type.e_RichMedia:
                        case Annot.Type.e_Unknown:
                            return;
                    }

                    // create new markup.
                    pdftron.PDF.Annots.Markup tAnnot = new pdftron.PDF.Annots.Markup(markup);
     
                    // need to get the popupannot
                    foreach (KeyValuePair<Canvas, PopupHelper> pair in m_view.AllAnnots)
                    {
                        // An existing popup canvas for this annotation is looked up in
                        // m_view.AllAnnots; when one is found, its canvas becomes PopupCanvas,
                        // PopupIsVisible is set to the opposite of the popup's open flag, and no
                        // new popup is made.
                        if(pair.Value.m_annot==markup)
                        {
                            PopupCanvas = pair.Key;
                            if (tAnnot.GetPopup().IsOpen())
                            {
                                PopupIsVisible = false;
                            }
                            else
                            {
                                PopupIsVisible = true;
                            }
                            return;
                        }
                    }

                    // popup does not exist, so need to make one
                    if (tAnnot.GetPopup() != null && tAnnot.GetPopup().GetRect().Width() > 50 && tAnnot.GetPopup().GetRect().Height() > 50) { // if width/height > 50
                        // A stored popup larger than 50 by 50 units in both dimensions is reused
                        // at its own rectangle; the page comes from the inherited m_start point,
                        // not from the double-click coordinates.
                        CreatePopupCanvas(markup, tAnnot.GetPopup().GetRect(), GetPageNum(m_start.X, m_start.Y));
                    }
                    else {
                        double markupx2 = markup.GetRect().GetX2();
                        double markupy2 = markup.GetRect().GetY2();
                                      
                        // The default popup box is 200 by 200 units to the right of the markup: x
                        // from X2+60 to X2+260, y from Y2-100 to Y2+100. For X2=300 and Y2=500
                        // that gives (360, 400, 560, 600).
                        pdftron.PDF.Rect newRect = new pdftron.PDF.Rect(markupx2 + 60, markupy2 - 100, markupx2 + 260, markupy2 + 100);

                        // A missing popup is created, linked both ways (parent on the popup, popup
                        // on the markup) and pushed onto the page's annotations; an existing but
                        // small popup keeps its own rectangle, and only the canvas uses the new
                        // box.
                        if (tAnnot.GetPopup() == null)
                        {
                            pdftron.PDF.Annots.Popup popup = pdftron.PDF.Annots.Popup.Create(m_view.GetDoc(), newRect);
                            popup.SetParent(markup);
                            tAnnot.SetPopup(popup);
                            m_view.GetDoc().GetPage(GetPageNum(m_start.X, m_start.Y)).AnnotPushBack(popup);
                        }
                        CreatePopupCanvas(markup, newRect, GetPageNum(m_start.X, m_start.Y));
                    }

                }
            }
   
        }
        /// <summary>
        /// With false, the call only forwards to the base; with true it forwards from a finally
        /// block, so base.Dispose(true) runs on every exit of the try. The same shape repeats in
        /// the tools below.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }
            try
            {
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }
    /// <summary>
    /// RectSelect selects the text inside the box dragged from the press point, using the
    /// rectangular selection mode the constructor turns on.
    /// </summary>
    public class RectSelect : pdftron.PDF.Tools.Tool
    {
        private bool m_control;
        /// <summary>
        /// Construction changes the view's state: it sets the cross cursor and rectangular text
        /// selection on m_view.
        /// </summary>
        public RectSelect(PDFViewWPF impl) : base(impl) { m_dragging = false; m_LBT_clicked = false; m_view.Cursor = Cursors.Cross; m_view.SetTextSelectionMode(PDFViewWPF.TextSelectionMode.e_rectangular); }
        public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return PDFViewWPF.ToolMode.e_text_rect_select; }
        public override void OnMouseMove(Int32 x, Int32 y, UInt32 flags) {
            m_view.Cursor = Cursors.Cross;
            if (m_dragging) {
                double x_end = (Double)x;
                double y_end = (Double)y;

                // For example, start (10,10) with the pointer at (12,12) draws nothing, while
                // (13,10) begins selecting, because the test needs both differences below 3.
                if( Math.Abs(x_end - m_start.X) < 3 && Math.Abs(y_end - m_start.Y) < 3)
                {
                    // if the mouse hasn't been moved enough, return
                    // (in this case, we don't want to do text select)
                    return;
                }

                System.Windows.Point finish = new System.Windows.Point(x_end,y_end);

                // The on-screen rectangle is drawn from start to pointer, while Select is given
                // the pointer first and the start second; both describe the same box.
                m_view.DrawSelectRect(m_start,finish);
                m_view.Select(x_end, y_end, m_start.X, m_start.Y);
            }
        }

        public override void OnLMouseDown(Int32 x, Int32 y, UInt32 flags) {
            // The document lock covers the selection change and is released on both branches.
            m_view.GetDoc().Lock();

	        // While m_LBT_clicked is false, which the constructor sets, a press clears the
	        // selection; when it is true, a 1-by-1 square centred on the press point is selected
	        // instead.
	        if (!m_LBT_clicked)
		        m_view.ClearSelection();
	        else {
                double sy = (double)y;
                double sx = (double)x;
                m_view.Select(sx - 0.5, sy - 0.5, sx +  0.5, sy + 0.5);
	        }
	        m_view.GetDoc().Unlock();
        }
        /// <summary>
        /// Release does nothing, so the selection made during the moves stays.
        /// </summary>
        public override void OnLMouseReleased(Int32 x, Int32 y, UInt32 flags) { }

         public override void OnMouseLDoubleClick(Int32 x, Int32 y, UInt32 flags) { 
          
            double sy = (double)y;
            double sx = (double)x;
            // Double-click selects the unit square around the point, x-0.5 to x+0.5 and y-0.5 to
            // y+0.5; a click at (200,100) gives (199.5, 99.5)-(200.5, 100.5).
            m_view.Select(sx - 0.5, sy - 0.5, sx + 0.5, sy + 0.5);
         }

         public override void OnKeyDown(Key c, UInt32 flags) { }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }
            try
            {
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }

    /// <summary>
    /// StructSelect selects text in structural mode between a stored start point and the pointer,
    /// and lets a shift-press continue from the last end point.
    /// </summary>
    public class StructSelect : pdftron.PDF.Tools.Tool
    {
        private bool m_control;
        private bool m_shift;
        private int m_x_previous;
        private int m_y_previous;
    
        public StructSelect(PDFViewWPF impl) : base  (impl) { 
            m_dragging = false; m_control = false; m_shift = false; m_LBT_clicked = false;
            // -1 marks start and end coordinates and pages as not set; -100 marks that no previous
            // drag point is saved.
            m_ts_start_y = m_ts_start_x = m_ts_end_y = m_ts_end_x = -1;
            m_ts_end_page = m_ts_start_page = -1;
            m_x_previous = m_y_previous = -100;
            m_view.Cursor = Cursors.IBeam;
            m_view.SetTextSelectionMode(PDFViewWPF.TextSelectionMode.e_structural); 
        }
        public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_text_struct_select; }
        /// <summary>
        /// Only the shift keys set m_shift, but any key release clears both shift and control, so
        /// letting go of an unrelated key also ends the shift state.
        /// </summary>
        public override void OnKeyDown(Key c, UInt32 flags) { if (c == Key.LeftShift || c == Key.RightShift) m_shift = true; }
        public override void OnKeyUp(Key c, UInt32 flags) { m_shift = false; m_control = false; }
        public override void OnMouseMove(Int32 x, Int32 y, UInt32 flags) {
            m_view.Cursor = Cursors.IBeam;

            if (m_dragging) {
                double end_x = (Double)x;
                double end_y = (Double)y;

                if( Math.Abs(end_x - m_start.X) < 3 && Math.Abs(end_y - m_start.Y) < 3)
                {
                    // if the mouse hasn't been moved enough, return
                    // (in this case, we don't want to do text select)
                    return;
                }

                // The last point that passed the movement threshold is saved here and reset to
                // -100 by a plain press.
                m_x_previous = x;
                m_y_previous = y;

                // The selection updates only over a page (page number above 0); over the gaps
                // between pages the last end point and selection stay as they were.
                Int32 page_num = m_view.GetPageNumberFromScreenPt(end_x, end_y);

                if (page_num>0) {
                    m_ts_end_page= page_num;
                    m_ts_end_x = end_x;
                    m_ts_end_y = end_y;
                    // The selection runs from m_ts_start, not m_start, so a start point moved by a
                    // shift-press carries into the drag.
                    m_view.Select(m_ts_start_x, m_ts_start_y, end_x, end_y);
                }
            }
        }
    
        public override void OnLMouseDown(Int32 x, Int32 y, UInt32 flags)
         { 
        
          // The start comes from the inherited m_start rather than from the x and y passed in.
          m_ts_start_x = m_start.X;
          m_ts_start_y = m_start.Y;
    
            if (!m_LBT_clicked) {
                if (!m_shift) {
                    m_view.ClearSelection();
       
                    // Invalidate the last saved position
                    m_x_previous = -100;
                    m_y_previous = -100;
                } else {
    
                    // Set the start position to the previous end position
                    m_view.Select(m_ts_start_x, m_ts_start_y, m_ts_end_x, m_ts_end_y);
                    // The Select above first spans from the press point to the previous end; the
                    // stored start then moves to that end. Before any drag, the end coordinates
                    // still hold -1 from the constructor.
                    m_ts_start_x = m_ts_end_x;
                    m_ts_start_y = m_ts_end_y;
                    m_ts_start_page = m_ts_end_page;
                }
            } else {
                 double sy = (double)y;
                 double sx = (double)x;
                 // With m_LBT_clicked set, a 1-by-1 rectangular selection around the press is made
                 // through the overload that takes a mode and two flags; m_ts_start stays at the
                 // press point.
                 m_view.Select(false, true, PDFViewWPF.TextSelectionMode.e_rectangular, sx - 0.5,sy - 0.5, sx + 0.5,sy + 0.5);
            }
         }
    
        public override void OnMouseLDoubleClick(Int32 x, Int32 y, UInt32 flags) { 
            double sy = (double)y;
            double sx = (double)x;
            // Double-click makes the same 1-by-1 rectangular selection as a press with
            // m_LBT_clicked set, but with both flags false.
            m_view.Select(false, false, PDFViewWPF.TextSelectionMode.e_rectangular, sx - 0.5, sy - 0.5, sx + 0.5, sy + 0.5);
        }
    
        public override void OnLMouseReleased(Int32 x, Int32 y, UInt32 flags) { }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }
            try
            {
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }


/// <summary>
/// ZoomIn only draws the rubber-band rectangle from m_start to the pointer while dragging; its
/// constructor leaves the cursor unchanged.
/// </summary>
public class ZoomIn : pdftron.PDF.Tools.Tool
{
    public ZoomIn(PDFViewWPF impl) : base(impl) { m_dragging = false; }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_zoom_in; }
    public override void OnMouseMove(Int32 x, Int32 y, UInt32 flags) {
        if (m_dragging)
            m_view.DrawSelectRect(m_start, new System.Windows.Point((double)x, (double)y));
    }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// ZoomOut draws the same rubber band as ZoomIn and differs only in the ToolMode it reports.
/// </summary>
public class ZoomOut : pdftron.PDF.Tools.Tool
{
    public ZoomOut(PDFViewWPF impl) : base(impl) { m_dragging = false; }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_zoom_out; }
    public override void OnMouseMove(Int32 x, Int32 y, UInt32 flags) {
        if (m_dragging)
            m_view.DrawSelectRect(m_start, new System.Windows.Point((double)x, (double)y));
    }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// LineCreate draws a red preview line while dragging and, on release, adds a Line annotation with
/// a closed popup to the page under the press point.
/// </summary>
public class LineCreate : pdftron.PDF.Tools.Tool
  {

    public LineCreate(PDFViewWPF impl) : base(impl) { 	m_dragging = false; m_view.Cursor = Cursors.Cross; }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_line_create; }
    /// <summary>
    /// Preview shape, replaced by a new instance on each press; a release removes it from the
    /// canvas when the press was off any page or when an annotation is made.
    /// </summary>
    private System.Windows.Shapes.Line temp_line;
    public override void OnLMouseDown(Int32 x, Int32 y, UInt32 flags) 
    { 
	    m_start = new System.Windows.Point((double)x, (double)y);
        temp_line = new System.Windows.Shapes.Line();

 	} 
    public override void OnMouseMove(Int32 x, Int32 y, UInt32 flags) {
        m_view.Cursor = Cursors.Cross;
	    m_mouse = new System.Windows.Point((double)x, (double)y);
	    if (m_dragging) {

            // The Contains check keeps the line from being added twice, since WPF throws when an
            // element that already has a parent is added to a panel again.
            if (!m_view.GetCanvas().Children.Contains(temp_line))
            {
                m_view.GetCanvas().Children.Add(temp_line);
            }
            temp_line.Stroke = System.Windows.Media.Brushes.Red;
            temp_line.StrokeThickness = 1;
            // Pointer coordinates are relative to the viewport, so the scroll offsets are added to
            // place the line in canvas coordinates; a start x of 50 with a horizontal offset of
            // 200 gives X1 = 250.
            temp_line.X1 = m_view.m_scrollviewer.HorizontalOffset + m_start.X;
            temp_line.X2 = m_view.m_scrollviewer.HorizontalOffset + m_mouse.X;
            temp_line.Y1 = m_view.m_scrollviewer.VerticalOffset + m_start.Y;
            temp_line.Y2 = m_view.m_scrollviewer.VerticalOffset + m_mouse.Y;

        }
    }
    public override void OnLMouseReleased(Int32 x, Int32 y, UInt32 flags) {
	    if (m_dragging) {

		    m_view.GetDoc().Lock();

		    // The page is taken from the press point only; the release point is converted against
		    // that same page even if it lies over another one.
		    Int32 page_num = m_view.GetPageNumberFromScreenPt(m_start.X, m_start.Y);
		    // A press outside any page unlocks the document and discards the preview without
		    // creating anything.
		    if (page_num < 1) {
			    m_view.GetDoc().Unlock();
			    m_view.GetCanvas().Children.Remove(temp_line);
			    return;
		    }

		    if (page_num > 0 && page_num<=m_view.GetPageCount()) {
			    pdftron.PDF.Rect rect = new pdftron.PDF.Rect();
			    {
				    double cx = m_start.X, cy = m_start.Y;
    				// ConvScreenPtToPagePt overwrites cx and cy in place; the rectangle keeps the
    				// press point as (X1, Y1) and the release point as (X2, Y2) without
    				// reordering, so X1 may exceed X2.
    				m_view.ConvScreenPtToPagePt(ref cx, ref cy, page_num);
				    rect.SetX1(cx);
    				rect.SetY1(cy);
	    			cx = ((double)x); cy = ((double)y);
		    		m_view.ConvScreenPtToPagePt(ref cx, ref cy, page_num);
			    	rect.SetX2(cx);
				    rect.SetY2(cy);
                    rect.Width(); rect.Width(); rect.Height(); rect.Height();
			    }

                // use end style to draw arrow
                bool arr = isArrow();

			    // isArrow is the only difference between the line and arrow tools; the end style
			    // is set before RefreshAppearance, so the rebuilt appearance includes it.
			    pdftron.PDF.Annots.Line annot = pdftron.PDF.Annots.Line.Create(m_view.GetDoc(), rect);
                if (arr)
                {
                    annot.SetEndStyle(pdftron.PDF.Annots.Line.EndingStyle.e_OpenArrow);
                }
                annot.RefreshAppearance();
                // The line is pushed onto the page before its popup, so the popup follows its
                // parent in the page's annotation array.
                Page page1 = m_view.GetDoc().GetPage(page_num);				
				page1.AnnotPushBack(annot);

                // make popup
                pdftron.PDF.Rect temprect = rect;                
                double markupx2 = temprect.GetX2();
                double markupy2 = temprect.GetY2();

                // The popup box matches Pan's 200-by-200 box, placed beside X2, Y2, which here is
                // the release point in page coordinates.
                pdftron.PDF.Rect newRect = new pdftron.PDF.Rect(markupx2 + 60, markupy2 - 100, markupx2 + 260, markupy2 + 100);


                pdftron.PDF.Annots.Popup annot1 = pdftron.PDF.Annots.Popup.Create(m_view.GetDoc(), newRect);
                annot1.SetOpen(false);
                annot1.SetParent(annot);
                annot.SetPopup(annot1);                
                page1.AnnotPushBack(annot1);

			    // The view update, the unlock and the removal of the preview come before
			    // LastAddedMarkup and the event, so event handlers run after this method has
			    // released its lock.
			    m_view.Update((Annot)annot, page_num);
			    m_view.GetDoc().Unlock();
                m_view.GetCanvas().Children.Remove(temp_line);

                m_view.LastAddedMarkup = new Annot((Annot)annot);

                RoutedEventArgs newEventArgs = new RoutedEventArgs(PDFViewWPF.AnnotationAddedEvent);
                m_view.RaiseEvent(newEventArgs);
		    } else {
			    // A page number above the document's page count releases the lock and adds
			    // nothing.
			    m_view.GetDoc().Unlock();
		    }
	    }
    }

    /// <summary>
    /// Hook for subclasses; the base line tool leaves the default end style.
    /// </summary>
    protected virtual bool isArrow() { return false; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// ArrowCreate reuses LineCreate and only turns on the open-arrow end style through isArrow.
/// </summary>
public class ArrowCreate : LineCreate
{
    public ArrowCreate(PDFViewWPF impl) : base(impl) { m_view.Cursor = Cursors.Cross; }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_arrow_create; }
    protected override bool isArrow() { return true; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// RectCreate draws a rubber-band rectangle; the release converts the box to page coordinates and
/// passes it to the virtual CreateAnnot, which by default adds a Square annotation with a closed
/// popup.
/// </summary>
public class RectCreate : pdftron.PDF.Tools.Tool
{
    /// <summary>
    /// While true, mouse releases create nothing. Tools set it in CreateAnnot while their dialog
    /// is up; the release clears it after CreateAnnot returns.
    /// </summary>
    protected bool m_dialog_up;
    /// <summary>
    /// Preview shape, made anew on each press; it is null until the first press, which OnMouseMove
    /// checks for.
    /// </summary>
    private System.Windows.Shapes.Rectangle rectangle;
    public RectCreate(PDFViewWPF impl) : base(impl) { m_dragging = false; m_dialog_up=false; m_view.Cursor = Cursors.Cross; }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_rect_create; }
    public override void OnLMouseDown(Int32 x, Int32 y, UInt32 flags) 
    { 
	    m_start = new System.Windows.Point((double)x, (double)y);
        rectangle = new System.Windows.Shapes.Rectangle();

    } 
    public override void OnMouseMove(Int32 x, Int32 y, UInt32 flags) {
        m_view.Cursor = Cursors.Cross;
	    m_mouse = new System.Windows.Point((double)x, (double)y);
	    if (m_dragging) {
		    var endShape = rectangle;
		    if (endShape != null) {
			    // DrawAnnotShape and RemoveAnnotShape are inherited helpers; the same two false
			    // flags are passed on every move.
			    DrawAnnotShape(endShape, m_start, m_mouse, false, false);
		    }
	    }
    }

    public override void OnLMouseReleased(Int32 x, Int32 y, UInt32 flags) {
	    // A release while m_dialog_up is true, or without a drag, does nothing, and the preview
	    // stays in place.
	    if (m_dragging && !m_dialog_up) {
		    m_view.GetDoc().Lock();
		    Int32 page_num = m_view.GetPageNumberFromScreenPt(m_start.X, m_start.Y);
		    if (page_num < 1) {
			    m_view.GetDoc().Unlock();
			    RemoveAnnotShape(rectangle);
			    return;
		    }

		    // As in LineCreate, the release point is converted against the press point's page, and
		    // a page above the count only unlocks.
		    if (page_num > 0 && page_num<=m_view.GetPageCount()) {
			    pdftron.PDF.Rect rect = new pdftron.PDF.Rect();
			    {
				    double cx = m_start.X, cy = m_start.Y;
    				m_view.ConvScreenPtToPagePt(ref cx, ref cy, page_num);
				    rect.SetX1(cx);
    				rect.SetY1(cy);
	    			cx = ((double)x); cy = ((double)y);
		    		m_view.ConvScreenPtToPagePt(ref cx, ref cy, page_num);
			    	rect.SetX2(cx);
				    rect.SetY2(cy);
			    }

			    // CreateAnnot may return null, as the widget and link tools do. The view is then
			    // not updated and no AnnotationAdded event is raised.
			    Annot annot = CreateAnnot(rect, page_num);
			    // For the link, radio-button and combo-box tools, this undoes the true they have
			    // just set, so their next release runs the full path again.
			    m_dialog_up = false;
                    // A non-null but invalid annotation skips the view update and LastAddedMarkup,
                    // yet still raises AnnotationAddedEvent below, because that check tests only
                    // for null.
                    if (annot != null && annot.IsValid())
                    {
			            m_view.Update(annot, page_num);
                        m_view.LastAddedMarkup = new Annot(annot);
                    }

			    

			    m_view.GetDoc().Unlock();
			    RemoveAnnotShape(rectangle);

                if (annot != null)
                    m_view.RaiseEvent(new RoutedEventArgs(PDFViewWPF.AnnotationAddedEvent));
		    } else {
			    m_view.GetDoc().Unlock();
		    }
	    } 
    } 

    /// <summary>
    /// Default hook, called with the lock held by OnLMouseReleased: it builds a Square in the given
    /// page rectangle, pushes it and then its closed popup onto page pagenum, and refreshes the
    /// appearance last.
    /// </summary>
    protected virtual Annot CreateAnnot(pdftron.PDF.Rect r, int pagenum) { 
        Square annot = Square.Create(m_view.GetDoc(), r);

        Page page1 = m_view.GetDoc().GetPage(pagenum);
        page1.AnnotPushBack(annot);

        // make popup
        pdftron.PDF.Rect temprect = r;
        double markupx2 = temprect.GetX2();
        double markupy2 = temprect.GetY2();

        // The same 200-by-200 popup box sits beside the rectangle's second corner; a rectangle
        // with X2=120 and Y2=80 gives (180, -20, 380, 180).
        pdftron.PDF.Rect newRect = new pdftron.PDF.Rect(markupx2 + 60, markupy2 - 100, markupx2 + 260, markupy2 + 100);

        pdftron.PDF.Annots.Popup annot1 = pdftron.PDF.Annots.Popup.Create(m_view.GetDoc(), newRect);
        annot1.SetParent(annot);
        annot1.SetOpen(false);
        annot.SetPopup(annot1);
        page1.AnnotPushBack(annot1);

        annot.RefreshAppearance();
        return annot;
    }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// LinkAnnotCreate draws and converts the box like RectCreate, but its CreateAnnot adds no
/// annotation, so no view update or event follows.
/// </summary>
public class LinkAnnotCreate : RectCreate
{
    public LinkAnnotCreate(PDFViewWPF impl) : base(impl) { }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_link_create; }
    /// <summary>
    /// Sets m_dialog_up while the link is being made; the release clears it. Returns null, so
    /// no annotation is added.
    /// </summary>
    protected override Annot CreateAnnot(pdftron.PDF.Rect r, int pagenum) { m_dragging = false; m_dialog_up = true; m_view.GetDoc().Lock(); m_view.GetDoc().Unlock(); return null; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// RadioButtonWidgetCreate reports the radio-button mode; its dragged box reaches only the
/// CreateAnnot below, which adds nothing.
/// </summary>
public class RadioButtonWidgetCreate : RectCreate
{
    public RadioButtonWidgetCreate(PDFViewWPF impl) : base(impl) { }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_radio_button_create; }
    /// <summary>
    /// Sets m_dialog_up like the link tool; the release clears it. Returns null.
    /// </summary>
    protected override Annot CreateAnnot(pdftron.PDF.Rect r, int pagenum) { m_dragging = false; m_dialog_up = true; return null; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// ButtonWidgetCreate's CreateAnnot returns null without touching m_dragging or m_dialog_up, so a
/// release just removes the preview and raises no event.
/// </summary>
public class ButtonWidgetCreate : RectCreate
{
    public ButtonWidgetCreate(PDFViewWPF impl) : base(impl) { }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_button_create; }
    protected override Annot CreateAnnot(pdftron.PDF.Rect r, int pagenum) { return null; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// CheckBoxWidgetCreate behaves like ButtonWidgetCreate and differs only in the ToolMode it
/// reports.
/// </summary>
public class CheckBoxWidgetCreate : RectCreate
{
    public CheckBoxWidgetCreate(PDFViewWPF impl) : base(impl) { }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_check_box_create; }
    protected override Annot CreateAnnot(pdftron.PDF.Rect r, int pagenum) { return null; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// ComboBoxWidgetCreate follows the radio-button tool: its dragged box is discarded after
/// CreateAnnot returns null.
/// </summary>
public class ComboBoxWidgetCreate : RectCreate
{
    public ComboBoxWidgetCreate(PDFViewWPF impl) : base(impl) { }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_combo_box_create; }
    /// <summary>
    /// Sets m_dialog_up like the radio button tool; the release clears it. Returns null.
    /// </summary>
    protected override Annot CreateAnnot(pdftron.PDF.Rect rectangle, int pagenum) { m_dragging = false; m_dialog_up=true; return null; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// ListBoxWidgetCreate's CreateAnnot clears m_dialog_up and returns null, leaving m_dragging as it
/// was.
/// </summary>
public class ListBoxWidgetCreate : RectCreate
{
    public ListBoxWidgetCreate(PDFViewWPF impl) : base(impl) { }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_list_box_create; }
    protected override Annot CreateAnnot(pdftron.PDF.Rect rectangle, int pagenum) { m_dialog_up=false; return null; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

/// <summary>
/// TextFieldWidgetCreate's CreateAnnot clears both m_dragging and m_dialog_up and returns null, so
/// nothing is added.
/// </summary>
public class TextFieldWidgetCreate : RectCreate
{
    public TextFieldWidgetCreate(PDFViewWPF impl) : base(impl) { }
    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_text_field_create; }
    protected override Annot CreateAnnot(pdftron.PDF.Rect r, int pagenum) { m_dragging = false; m_dialog_up = false; return null; }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}

public partial class FreeTextAnnotCreate : pdftron.PDF.Tools.Tool
  {
    /// <summary>
    /// This rectangle and the next are readonly, created with the tool, and disposed by
    /// Dispose(true) after the base.
    /// </summary>
    private readonly pdftron.PDF.Rect m_editor_rect = new pdftron.PDF.Rect();
    private readonly pdftron.PDF.Rect m_editor_page_rect = new pdftron.PDF.Rect();
    /// <summary>
    /// Starts at -1, which is never a page number, since pages count from 1 in the checks above.
    /// </summary>
    private Int32 m_cur_page = -1;

    private System.Collections.Generic.List<Point> m_callout_points;

    private bool m_eat_click;

    public FreeTextAnnotCreate(PDFViewWPF impl) : base(impl) { }

    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_text_box_create; }
   
   

    /// <summary>
    /// All four input handlers are empty, so presses, moves, releases and key presses change
    /// nothing through them.
    /// </summary>
    public override void OnMouseMove(Int32 x, Int32 y, UInt32 flags) { }
    public override void OnLMouseReleased(Int32 x, Int32 y, UInt32 flags) { }
    public override void OnLMouseDown(Int32 x, Int32 y, UInt32 flags) { }
    public override void OnKeyDown(Key c, UInt32 flags) { }

    /// <summary>
    /// Virtual with an empty body, so calling it on this class stores nothing.
    /// </summary>
    public virtual void StoreAnnotation()
    {
    }

    /// <summary>
    /// Both hooks return false here; CalloutAnnotCreate overrides IsCallout to return true.
    /// </summary>
    protected virtual bool IsCallout()
    {
        return false;
    }
    protected virtual bool IsTypewriter()
    {
        return false;
    }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            // Nested finally blocks make each disposal run even if an earlier one throws: first
            // the base, then m_editor_page_rect, then m_editor_rect.
            try
            {
                base.Dispose(true);
            }
            finally
            {
                try
                {
                    m_editor_page_rect.Dispose();
                }
                finally
                {
                    m_editor_rect.Dispose();
                }
            }
        }
    }
}

/// <summary>
/// CalloutAnnotCreate is FreeTextAnnotCreate with IsCallout returning true and its own ToolMode.
/// </summary>
public class CalloutAnnotCreate : FreeTextAnnotCreate
{
    public CalloutAnnotCreate(PDFViewWPF impl) : base(impl) { }


    public override pdftron.PDF.PDFViewWPF.ToolMode GetType() { return pdftron.PDF.PDFViewWPF.ToolMode.e_calloutbox_create; }
    protected override bool IsCallout()
    {
        return true;
    }
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
        }
        finally
        {
            base.Dispose(true);
        }
    }
}
}
