/*
 * The WPF viewer that hosts the Tools. Layout rebuilds one TilingPage per page from the document,
 * the zoom and a fixed gap, then has AnnotManager draw each page's annotations; SetDoc, SetZoom,
 * SetPageViewMode and Update all go through it. The conversion methods chain screen, canvas and
 * page space, relying on m_pages and the scroll offsets. Mouse and key handlers pass integer
 * viewport points to the current Tool; the constructor installs Pan, so a tool is present before
 * any input arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using pdftron.PDF.Details;
using pdftron.PDF.Tools;
using pdftron.SDF;

namespace pdftron.PDF
{
	/// <summary>
	/// The WPF viewer control the Tools run in: pages laid out one under the other on a canvas inside
	/// a scroll viewer, annotations shown on each page's annotation host, mouse and keys handed to the
	/// current tool. Screen points are relative to the viewport, canvas points to the whole canvas.
	/// </summary>
	public partial class PDFViewWPF : ContentControl
	{
		/// <summary>
		/// CreateTool maps each value to a tool class; e_pan, and any value without a case, gives
		/// Pan.
		/// </summary>
		public enum ToolMode
		{
			e_pan, e_annot_edit, e_line_create, e_arrow_create, e_rect_create, e_oval_create, e_ink_create, e_text_annot_create,
			e_link_create, e_text_box_create, e_calloutbox_create, e_typewriter_create, e_highlight_create, e_underline_create,
			e_strikeout_create, e_squiggly_create, e_caret_create, e_polygon_create, e_polyline_create, e_stamp_create,
			e_redaction_create, e_file_attachment, e_sound_attachment, e_movie_attachment, e_button_create, e_check_box_create,
			e_radio_button_create, e_combo_box_create, e_list_box_create, e_text_field_create, e_text_rect_select,
			e_text_struct_select, e_zoom_in, e_zoom_out, e_custom
		};

		/// <summary>
		/// The values are numbered from 1 explicitly; this class only stores and returns the
		/// current one.
		/// </summary>
		public enum PagePresentationMode
		{
			e_single_page = 1, e_single_continuous = 2, e_facing = 3, e_facing_continuous = 4, e_facing_cover = 5, e_facing_continuous_cover = 6
		};

		public enum PageViewMode { e_fit_page, e_fit_width, e_fit_height, e_zoom };

		public enum TextSelectionMode { e_structural, e_rectangular };

		/// <summary>
		/// All four events are registered to bubble.
		/// </summary>
		public static readonly RoutedEvent AnnotationAddedEvent = EventManager.RegisterRoutedEvent("AnnotationAdded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PDFViewWPF));
		public static readonly RoutedEvent AnnotationRemovedEvent = EventManager.RegisterRoutedEvent("AnnotationRemoved", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PDFViewWPF));
		public static readonly RoutedEvent SelectedAnnotsChangedEvent = EventManager.RegisterRoutedEvent("SelectedAnnotsChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PDFViewWPF));
		public static readonly RoutedEvent AnnotationCommentsChangedEvent = EventManager.RegisterRoutedEvent("AnnotationCommentsChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PDFViewWPF));

		/// <summary>
		/// The margin around the pages and the vertical gap between them, in canvas units.
		/// </summary>
		private const double c_gap = 10;

		public ScrollViewer m_scrollviewer;
		private readonly Canvas m_canvas = new Canvas();
		/// <summary>
		/// Page n is stored at index n - 1, which GetTilingPage relies on.
		/// </summary>
		private readonly List<TilingPage> m_pages = new List<TilingPage>();
		private readonly AnnotManager m_annots;
		private PDFDoc m_doc;
		/// <summary>
		/// Set in the constructor, so the input handlers call it without checking for null.
		/// </summary>
		private Tool m_tool;
		/// <summary>
		/// SetZoom clamps this value, but the fit modes in SetPageViewMode assign it unclamped.
		/// </summary>
		private double m_zoom = 1.0;
		private Page.Rotate m_rotation = Page.Rotate.e_0;
		private PagePresentationMode m_presentation = PagePresentationMode.e_single_continuous;
		/// <summary>
		/// Any mode other than e_zoom is re-fitted on every resize.
		/// </summary>
		private PageViewMode m_view_mode = PageViewMode.e_zoom;
		private TextSelectionMode m_text_mode = TextSelectionMode.e_structural;
		/// <summary>
		/// Created on first use by DrawSelectRect, and removed and cleared again by ClearSelection.
		/// </summary>
		private Rectangle m_select_rect;
		/// <summary>
		/// The collected selection text; Select with extend set appends to it.
		/// </summary>
		private string m_selected_text = "";
		private bool m_disposed;

		/// <summary>The popup canvases shown, each with its annotation and page.</summary>
		public Dictionary<Canvas, PopupHelper> AllAnnots = new Dictionary<Canvas, PopupHelper>();
		/// <summary>
		/// Cleared by SetDoc because its entries belong to the previous document.
		/// </summary>
		public List<Annot> SelectedAnnots = new List<Annot>();
		public Annot LastAddedMarkup { get; set; }
		public InkCanvas InkPad { get; set; }

		public double Zoom { get { return m_zoom; } }
		/// <summary>Device pixels per WPF unit (1 at 96 dpi).</summary>
		public double PixelsPerUnitWidth { get { return 1.0; } }

		public PDFViewWPF()
		{
			// The canvas is the scroll content, so a canvas point is a viewport point plus the
			// scroll offsets.
			m_scrollviewer = new ScrollViewer
			{
				HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
				VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
				Content = m_canvas,
				Background = Brushes.Gray
			};
			Content = m_scrollviewer;
			Focusable = true;
			m_annots = new AnnotManager(this);
			// The fit modes are applied again on each resize so the zoom follows the view, and
			// then the tool is told the size changed.
			SizeChanged += (s, e) => { if (m_view_mode != PageViewMode.e_zoom) SetPageViewMode(m_view_mode); if (m_tool != null) m_tool.OnSize(); };
			SetToolMode(ToolMode.e_pan);
		}

		public void SetDoc(PDFDoc doc)
		{
			// Selections and popups are cleared before Layout because they refer to the old
			// document.
			m_doc = doc;
			SelectedAnnots.Clear();
			AllAnnots.Clear();
			Layout();
		}

		public PDFDoc GetDoc() { return m_doc; }
		public Canvas GetCanvas() { return m_canvas; }
		public int GetPageCount() { return m_doc == null ? 0 : m_doc.GetPageCount(); }
		public bool IsDisposed() { return m_disposed; }
		/// <summary>
		/// Page numbers start at 1; 0, or any number past the laid-out pages, gives null.
		/// </summary>
		public TilingPage GetTilingPage(uint page_num) { return page_num >= 1 && page_num <= m_pages.Count ? m_pages[(int)page_num - 1] : null; }

		// ---- layout ----

		/// <summary>Places every page (its size at the zoom) under the previous one, then shows its annotations.</summary>
		private void Layout()
		{
			// The canvas, the pages and the tiles are rebuilt from scratch on every layout.
			m_canvas.Children.Clear();
			m_pages.Clear();
			m_annots.Clear();
			double y = c_gap, width = 0;
			for (int i = 1; i <= GetPageCount(); i++)
			{
				Rect box = m_doc.GetPage(i).GetCropBox();
				// The crop box is normalised so the width, height and y2 used below are the right
				// way round.
				box.Normalize();
				var tp = new TilingPage(i, box, c_gap, y, m_zoom);
				m_canvas.Children.Add(tp.TileHost);
				m_canvas.Children.Add(tp.AnnotationHost);
				m_pages.Add(tp);
				// For example, two 612 by 792 pages at zoom 1 get tops of 10 and 812, the canvas
				// is 1614 high, and it is 632 wide.
				y += tp.Height + c_gap;
				width = Math.Max(width, tp.Width + 2 * c_gap);
			}
			m_canvas.Width = width;
			m_canvas.Height = y;
			// Annotations are drawn only after every page is placed, because ShowPage looks pages
			// up through GetTilingPage.
			for (int i = 1; i <= GetPageCount(); i++) m_annots.ShowPage(i);
		}

		public int GetCurrentPage()
		{
			int p = GetPageNumberFromScreenPt(GetViewWidth() / 2, GetViewHeight() / 2);
			// This is the page under the viewport's centre; over a gap it falls back to 1, or to 0
			// when there are no pages.
			return p > 0 ? p : Math.Min(1, GetPageCount());
		}

		public PagePresentationMode GetPagePresentationMode() { return m_presentation; }

		public double GetZoom() { return m_zoom; }

		public void SetZoom(double zoom)
		{
			// The zoom is clamped to between 0.05 and 32, and the mode switches to e_zoom so later
			// resizes do not re-fit it.
			m_zoom = Math.Max(0.05, Math.Min(zoom, 32));
			m_view_mode = PageViewMode.e_zoom;
			Layout();
		}

		/// <summary>Zooms so the current page fits the view (fit page) or its width (fit width).</summary>
		public void SetPageViewMode(PageViewMode mode)
		{
			TilingPage tp = GetTilingPage((uint)GetCurrentPage());
			if (tp != null && GetViewWidth() > 0)
			{
				// Both fits subtract the gaps on both sides. For example, a 1000 by 800 view and a
				// 612 by 792 page give w of about 1.60 and h of about 0.98, so fit page takes
				// 0.98.
				double w = (GetViewWidth() - 2 * c_gap) / tp.Box.Width(), h = (GetViewHeight() - 2 * c_gap) / tp.Box.Height();
				// e_zoom, and any other mode, keeps the current zoom.
				m_zoom = mode == PageViewMode.e_fit_width ? w : mode == PageViewMode.e_fit_height ? h : mode == PageViewMode.e_fit_page ? Math.Min(w, h) : m_zoom;
			}
			// The mode is stored even when there is no page to fit, so a later resize applies it.
			m_view_mode = mode;
			Layout();
		}

		public Page.Rotate GetRotation() { return m_rotation; }

		/// <summary>Turns the view of every page by 90 degrees (the pages themselves are not changed).</summary>
		public void RotateClockwise()
		{
			// The rotation steps through the four Rotate values and wraps back after the fourth,
			// since & 3 keeps the result between 0 and 3.
			m_rotation = (Page.Rotate)(((int)m_rotation + 1) & 3);
			// The transform is applied to the whole canvas, so every page turns together.
			m_canvas.LayoutTransform = new RotateTransform(90 * (int)m_rotation);
		}

		public double GetHScrollPos() { return m_scrollviewer.HorizontalOffset; }
		public double GetVScrollPos() { return m_scrollviewer.VerticalOffset; }
		public void SetHScrollPos(double pos) { m_scrollviewer.ScrollToHorizontalOffset(pos); }
		public void SetVScrollPos(double pos) { m_scrollviewer.ScrollToVerticalOffset(pos); }
		/// <summary>
		/// Before the scroll viewer has been measured its viewport is 0, so the control's own size
		/// is used instead.
		/// </summary>
		public double GetViewWidth() { return m_scrollviewer.ViewportWidth > 0 ? m_scrollviewer.ViewportWidth : ActualWidth; }
		public double GetViewHeight() { return m_scrollviewer.ViewportHeight > 0 ? m_scrollviewer.ViewportHeight : ActualHeight; }

		// ---- coordinates ----

		public void ConvScreenPtToWPFCanvasPt(ref double x, ref double y) { x += GetHScrollPos(); y += GetVScrollPos(); }
		/// <summary>
		/// Screen points are canvas points minus the scroll offsets.
		/// </summary>
		public void ConvWPFCanvasPtToScreenPt(ref double x, ref double y) { x -= GetHScrollPos(); y -= GetVScrollPos(); }

		/// <summary>Page space (y up) of page page_num to screen space (y down).</summary>
		public void ConvPagePtToScreenPt(ref double x, ref double y, int page_num)
		{
			TilingPage tp = GetTilingPage((uint)page_num);
			// An unknown page leaves x and y unchanged.
			if (tp == null) return;
			x = tp.Left + (x - tp.Box.x1) * m_zoom;
			// Page y grows upward, so it is measured down from the crop box's top. For example, at
			// zoom 2 with the page at (10,10) and box (0,0,612,792), the page point (100,700)
			// becomes canvas point (210,194).
			y = tp.Top + (tp.Box.y2 - y) * m_zoom;
			ConvWPFCanvasPtToScreenPt(ref x, ref y);
		}

		public void ConvScreenPtToPagePt(ref double x, ref double y, int page_num)
		{
			TilingPage tp = GetTilingPage((uint)page_num);
			if (tp == null) return;
			ConvScreenPtToWPFCanvasPt(ref x, ref y);
			// This is the inverse of ConvPagePtToScreenPt: undo the page offset, divide by the
			// zoom, and flip y back.
			x = tp.Box.x1 + (x - tp.Left) / m_zoom;
			y = tp.Box.y2 - (y - tp.Top) / m_zoom;
		}

		/// <summary>The page under a screen point, or 0.</summary>
		public int GetPageNumberFromScreenPt(double x, double y)
		{
			ConvScreenPtToWPFCanvasPt(ref x, ref y);
			// Page edges count as inside, and points in the gaps match no page.
			foreach (TilingPage tp in m_pages)
				if (x >= tp.Left && x <= tp.Left + tp.Width && y >= tp.Top && y <= tp.Top + tp.Height) return tp.PageNum;
			return 0;
		}

		/// <summary>The dictionary of the topmost visible annotation (not a popup) under a screen point, or null.</summary>
		public Obj GetAnnotationAt(double x, double y)
		{
			int page_num = GetPageNumberFromScreenPt(x, y);
			if (page_num < 1) return null;
			ConvScreenPtToPagePt(ref x, ref y, page_num);
			Page page = m_doc.GetPage(page_num);
			// The search runs from the last annotation backwards, so the topmost one wins.
			for (int i = page.GetNumAnnots() - 1; i >= 0; i--)
			{
				Annot a = page.GetAnnot(i);
				if (a.IsValid() && a.GetType() != Annot.Type.e_Popup && !a.GetFlag(Annot.Flag.e_hidden) && a.GetRect().Contains(x, y)) return a.GetSDFObj();
			}
			return null;
		}

		// ---- annotations ----

		/// <summary>Shows the page's annotations again after annot changed.</summary>
		public void Update(Annot annot, int page_num) { m_annots.ShowPage(page_num); }

		/// <summary>
		/// Rebuilds the whole layout, including every page's annotation tiles.
		/// </summary>
		public void Update() { Layout(); }

		/// <summary>Copies annotations (from any page or document) onto page; returns the copies.</summary>
		public List<Obj> DeepCopyAnnots(List<Obj> annots, Page page)
		{
			var copies = new List<Obj>();
			foreach (Obj a in annots)
			{
				// ImportObj copies the dictionary deeply into this document, so annotations from
				// other documents work too.
				Annot copy = new Annot(m_doc.GetSDFDoc().ImportObj(a, true));
				// Popup and Parent are erased so the copy does not point at the source's popup or
				// parent.
				copy.GetSDFObj().Erase("Popup");
				copy.GetSDFObj().Erase("Parent");
				page.AnnotPushBack(copy);
				copies.Add(copy.GetSDFObj());
			}
			// page.GetIndex() is used as the page number passed to ShowPage.
			m_annots.ShowPage(page.GetIndex());
			return copies;
		}

		// ---- selection ----

		/// <summary>Draws the dashed selection rectangle between two screen points.</summary>
		public void DrawSelectRect(System.Windows.Point p1, System.Windows.Point p2)
		{
			if (m_select_rect == null)
			{
				m_select_rect = new Rectangle { Stroke = Brushes.Black, StrokeDashArray = new DoubleCollection { 2, 2 }, IsHitTestVisible = false };
				m_canvas.Children.Add(m_select_rect);
			}
			double x1 = Math.Min(p1.X, p2.X), y1 = Math.Min(p1.Y, p2.Y), x2 = Math.Max(p1.X, p2.X), y2 = Math.Max(p1.Y, p2.Y);
			// Only the top-left corner is converted to canvas space; the size comes from screen
			// differences, which the scroll offset does not change.
			ConvScreenPtToWPFCanvasPt(ref x1, ref y1);
			Canvas.SetLeft(m_select_rect, x1);
			Canvas.SetTop(m_select_rect, y1);
			m_select_rect.Width = x2 - Math.Min(p1.X, p2.X);
			m_select_rect.Height = y2 - Math.Min(p1.Y, p2.Y);
		}

		public void SetTextSelectionMode(TextSelectionMode mode) { m_text_mode = mode; }

		/// <summary>Selects the text of the pages under the rectangle between two screen points; true when some is selected.</summary>
		public bool Select(double x1, double y1, double x2, double y2)
		{
			// Uses the current text selection mode and replaces any earlier selection.
			return Select(false, false, m_text_mode, x1, y1, x2, y2);
		}

		public bool Select(bool extend, bool word, TextSelectionMode mode, double x1, double y1, double x2, double y2)
		{
			int p1 = GetPageNumberFromScreenPt(x1, y1), p2 = GetPageNumberFromScreenPt(x2, y2);
			if (!extend) m_selected_text = "";
			// When either corner is off every page the result is false, and the earlier text has
			// already been cleared unless extend is set.
			if (p1 < 1 || p2 < 1) return false;
			// Appends the full text of every page from the lower to the higher page number.
			for (int p = Math.Min(p1, p2); p <= Math.Max(p1, p2); p++) m_selected_text += PageText(p);
			return m_selected_text.Length > 0;
		}

		public void SelectAll()
		{
			m_selected_text = "";
			for (int p = 1; p <= GetPageCount(); p++) m_selected_text += PageText(p);
		}

		public void ClearSelection()
		{
			m_selected_text = "";
			// The rectangle is removed and forgotten, so the next DrawSelectRect creates a new
			// one.
			if (m_select_rect != null) m_canvas.Children.Remove(m_select_rect);
			m_select_rect = null;
		}

		/// <summary>The text runs of a page, one per line.</summary>
		private string PageText(int page_num)
		{
			var text = new System.Text.StringBuilder();
			using (var reader = new ElementReader())
			{
				// Begin and End bracket the Next loop, and the using block disposes the reader
				// afterwards.
				reader.Begin(m_doc.GetPage(page_num));
				for (Element e = reader.Next(); e != null; e = reader.Next())
					if (e.GetType() == Element.Type.e_text) text.AppendLine(e.GetTextString());
				reader.End();
			}
			return text.ToString();
		}

		public void CopySelectedTextToClipboardAsUnicode()
		{
			// An empty selection leaves the clipboard untouched.
			if (m_selected_text.Length > 0) Clipboard.SetText(m_selected_text, TextDataFormat.UnicodeText);
		}

		// ---- tools ----

		/// <summary>Makes the tool of the mode current.</summary>
		public void SetToolMode(ToolMode mode)
		{
			// The old tool is disposed before its replacement is created, so only one tool handles
			// input at a time.
			if (m_tool != null) m_tool.Dispose();
			m_tool = CreateTool(mode);
		}


		private Tool CreateTool(ToolMode mode)
		{
			switch (mode)
			{
				case ToolMode.e_annot_edit: return new AnnotEdit(this);
				case ToolMode.e_line_create: return new LineCreate(this);
				case ToolMode.e_arrow_create: return new ArrowCreate(this);
				case ToolMode.e_rect_create: return new RectCreate(this);
				case ToolMode.e_oval_create: return new OvalCreate(this);
				case ToolMode.e_ink_create: return new FreehandCreate(this);
				case ToolMode.e_text_annot_create: return new TextAnnotCreate(this);
				case ToolMode.e_link_create: return new LinkAnnotCreate(this);
				case ToolMode.e_text_box_create: return new FreeTextAnnotCreate(this);
				case ToolMode.e_calloutbox_create: return new CalloutAnnotCreate(this);
				case ToolMode.e_typewriter_create: return new TypewriterCreate(this);
				case ToolMode.e_highlight_create: return new HighlightAnnotCreate(this);
				case ToolMode.e_underline_create: return new UnderlineAnnotCreate(this);
				case ToolMode.e_strikeout_create: return new StrikeOutAnnotCreate(this);
				case ToolMode.e_squiggly_create: return new SquigglyAnnotCreate(this);
				case ToolMode.e_caret_create: return new CaretAnnotCreate(this);
				case ToolMode.e_polygon_create: return new PolygonAnnotCreate(this);
				case ToolMode.e_polyline_create: return new PolylineAnnotCreate(this);
				case ToolMode.e_stamp_create: return new RubberStampAnnotCreate(this);
				case ToolMode.e_redaction_create: return new RedactionAnnotCreate(this);
				case ToolMode.e_file_attachment: return new FileAttachmentAnnotCreate(this);
				case ToolMode.e_sound_attachment: return new SoundAnnotCreate(this);
				case ToolMode.e_movie_attachment: return new MovieAnnotCreate(this);
				case ToolMode.e_button_create: return new ButtonWidgetCreate(this);
				case ToolMode.e_check_box_create: return new CheckBoxWidgetCreate(this);
				case ToolMode.e_radio_button_create: return new RadioButtonWidgetCreate(this);
				case ToolMode.e_combo_box_create: return new ComboBoxWidgetCreate(this);
				case ToolMode.e_list_box_create: return new ListBoxWidgetCreate(this);
				case ToolMode.e_text_field_create: return new TextFieldWidgetCreate(this);
				case ToolMode.e_text_rect_select: return new RectSelect(this);
				case ToolMode.e_text_struct_select: return new StructSelect(this);
				case ToolMode.e_zoom_in: return new ZoomIn(this);
				case ToolMode.e_zoom_out: return new ZoomOut(this);
				case ToolMode.e_custom: return new CustomTool(this);
				default: return new Pan(this);
			}
		}

		/// <summary>
		/// Positions are taken relative to the scroll viewer, which makes them screen points, and
		/// are truncated to whole units.
		/// </summary>
		private int X(MouseEventArgs e) { return (int)e.GetPosition(m_scrollviewer).X; }
		private int Y(MouseEventArgs e) { return (int)e.GetPosition(m_scrollviewer).Y; }

		/// <summary>
		/// Preview events are used so the tool receives input before child elements inside the
		/// control handle it.
		/// </summary>
		protected override void OnPreviewMouseMove(MouseEventArgs e) { base.OnPreviewMouseMove(e); m_tool.OnMouseMove(X(e), Y(e), 0); }

		protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseDown(e);
			// Takes keyboard focus so later key presses reach OnKeyDown.
			Focus();
			// The second press of a double click goes only to OnMouseLDoubleClick; OnLMouseDown is
			// not called and m_dragging is not set.
			if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2) m_tool.OnMouseLDoubleClick(X(e), Y(e), 0);
			else if (e.ChangedButton == MouseButton.Left)
			{
				// The press point and the drag state the tools read while the button is down.
				m_tool.m_start = new System.Windows.Point(X(e), Y(e));
				// Both are set before OnLMouseDown runs, so the tool can read them there.
				m_tool.m_dragging = true;
				m_tool.OnLMouseDown(X(e), Y(e), 0);
			}
			else if (e.ChangedButton == MouseButton.Right) m_tool.OnRMouseDown(X(e), Y(e), 0);
		}

		protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseUp(e);
			if (e.ChangedButton == MouseButton.Left)
			{
				m_tool.OnLMouseReleased(X(e), Y(e), 0);
				// The flag is cleared only after OnLMouseReleased has run, so the release handler
				// still sees the drag as active.
				m_tool.m_dragging = false;
			}
			else if (e.ChangedButton == MouseButton.Right) m_tool.OnRMouseReleased(X(e), Y(e), 0);
		}

		/// <summary>
		/// Passes the raw wheel delta on unchanged.
		/// </summary>
		protected override void OnPreviewMouseWheel(MouseWheelEventArgs e) { base.OnPreviewMouseWheel(e); m_tool.OnMouseWheel(e.Delta, 0); }
		protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); m_tool.OnKeyDown(e.Key, 0); }
		protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); m_tool.OnKeyUp(e.Key, 0); }

		public void Dispose()
		{
			// Disposes the current tool and all annotation tiles, and then marks the view as
			// disposed for IsDisposed.
			if (m_tool != null) m_tool.Dispose();
			m_annots.Clear();
			m_disposed = true;
		}
	}
}
