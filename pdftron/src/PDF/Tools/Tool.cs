using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Threading;
using System.Windows.Threading;
using System.Collections.Generic;

namespace pdftron.PDF.Tools
{
	using Point = System.Windows.Point;
	using Markup = pdftron.PDF.Annots.Markup;

	public class Tool : IDisposable
	{
		public bool m_dragging; // true if we are creating a rectangle annot with mouse.
		public Point m_start; // This is the initial point when we start drawing a rectangle (the left-top of the rect if we stop drawing right-bottom of the rect).
		public int m_ts_start_page; // The refined trace start position.
		public int m_ts_end_page;   // The refined trace end position.
		public double m_ts_start_x; // The refined trace start position.
		public double m_ts_start_y; // The refined trace start position.
		public double m_ts_end_x; // The refined trace end position.
		public double m_ts_end_y; // The refined trace end position.
		public Point m_mouse; // This is the mouse position in screen coordinates.
		public bool m_LBT_clicked; // A flag used to determine the last state between mouse down and mouse up of the left mouse button.

		protected PDFViewWPF m_view;
		internal Canvas PopupCanvas = null;
		internal bool _PopupIsVisible = false;
		internal bool ResizeMouseIsDown = false;
		internal bool MoveMouseIsDown = false;
		internal Point ResizeMouseDownPoint;
		internal Point PopupOldPos;
		internal double PrevPopupWidth;
		internal double PrevPopupHeight;
		internal double PrevPopupLeft;
		internal double PrevPopupTop;
		internal TextBox ContentBox;

		public Tool(PDFViewWPF v) 
		{
			m_view = v;
		}

		/// <summary>
		/// Virtual method to return the type of this tool
		/// </summary>
		/// <returns>The tool mode</returns>
		public virtual PDFViewWPF.ToolMode GetType()
		{ 
			return PDFViewWPF.ToolMode.e_custom; 
		}

		/// <summary>
		/// Virtual function to handle mouse move events. It is a default event handler when mouse cursor moves inside PDF window. 
		/// </summary>
		/// <param name="x">Mouse x position.</param>
		/// <param name="y">Mouse y position.</param>
		/// <param name="flags">Event flag.</param>
		public virtual void OnMouseMove(int x, int y, uint flags)
		{
			m_view.Cursor = Cursors.Arrow;
		}
		/// <summary>
		/// Virtual function to handle mouse left button down events. It is a default event handler when mouse left button down inside PDF window.
		/// </summary>
		/// <param name="x">Mouse x position.</param>
		/// <param name="y">Mouse y position.</param>
		/// <param name="flags">Event flag.</param>
		public virtual void OnLMouseDown(int x, int y, uint flags)
		{

		}

		/// <summary>
		/// Virtual function to handle mouse left button up events. It is a default event handler when mouse left button up inside PDF window.
		/// </summary>
		/// <param name="x">Mouse x position.</param>
		/// <param name="y">Mouse y position.</param>
		/// <param name="flags">Event flag.</param>
		public virtual void OnLMouseReleased(int x, int y, uint flags)
		{

		}
		/// <summary>
		/// Virtual function to handle mouse right button down events. It is a default event handler when mouse right button down inside PDF window.
		/// </summary>
		/// <param name="x">Mouse x position.</param>
		/// <param name="y">Mouse y position.</param>
		/// <param name="flags">Event flag.</param>
		public virtual void OnRMouseDown(int x, int y, uint flags)
		{
			Point p = new Point(x, y);
			m_start = p;
		}

		/// <summary>
		/// Virtual function to handle mouse right button up events. It is a default event handler when mouse right button up inside PDF window.
		/// </summary>
		/// <param name="x">Mouse x position.</param>
		/// <param name="y">Mouse y position.</param>
		/// <param name="flags">Event flag.</param>
		public virtual void OnRMouseReleased(int x, int y, uint flags)
		{
			if (m_view.GetAnnotationAt(x, y) != null)
			{
				CreateAnnotPopupMenu(true);
			} 
			else 
			{
				CreateAnnotPopupMenu(false);
			}
		}

		/// <summary>
		/// Virtual function to handle mouse left button double click events. It is a default event handler when mouse left button is double clicked inside PDF window.
		/// </summary>
		/// <param name="x">Mouse x position.</param>
		/// <param name="y">Mouse y position.</param>
		/// <param name="flags">Event flag.</param>
		public virtual void OnMouseLDoubleClick(int x, int y, uint flags)
		{

		}
		/// <summary>
		/// Virtual function to handle mouse wheel events. It is a default event handler when the mouse wheel is turned inside PDF window. 
		/// </summary>
		/// <param name="offset">Wheel offset.</param>
		/// <param name="flags">Event flag.</param>
		public virtual void OnMouseWheel(int offset, uint flags)
		{

		}
		/// <summary>
		/// Virtual function to handle key down events. It is a default event handler when a key is pressed and the mouse cursor
		/// moves inside PDF window. 
		/// </summary>
		/// <param name="c">Key code of character being pressed.</param>
		/// <param name="flags">Event flag.</param>
		public virtual void OnKeyDown(System.Windows.Input.Key c,uint flags)
		{

		}

		public virtual void OnKeyUp(System.Windows.Input.Key c, uint flags)
		{
			
		}
		/// <summary>
		/// Return the page number where event occurred.
		/// </summary>
		/// <param name="x">Screen x coordinate.</param>
		/// <param name="y">Screen y coordinate.</param>
		public int GetPageNum(double x, double y)
		{
			// The page under the stored start point wins only while the given point lies on the
			// same page; otherwise the given point's page is used, and if that is off any page
			// (below 1) the view's current page is the fallback.
			int page_num = m_view.GetPageNumberFromScreenPt(m_start.X, m_start.Y);
			if (page_num < 1 || page_num != m_view.GetPageNumberFromScreenPt(x, y))
			{
				page_num = m_view.GetPageNumberFromScreenPt(x, y);
				if (page_num < 1)
					page_num = m_view.GetCurrentPage();
			}
			return page_num;
		}

		public virtual void OnSize() 
		{
			PDFViewWPF pdfViewControl = m_view;
			// Refresh popups 
			if (pdfViewControl.GetDoc() != null) 
			{
				// Lock the document
				pdfViewControl.GetDoc().Lock();

				// In single page and facing modes the popups are hidden instead of recreated.
				if (m_view.GetPagePresentationMode() != PDFViewWPF.PagePresentationMode.e_single_page
					&& m_view.GetPagePresentationMode() != PDFViewWPF.PagePresentationMode.e_facing
					&& m_view.GetPagePresentationMode() != PDFViewWPF.PagePresentationMode.e_facing_cover)
				{
					// Annotations, pages and open flags are copied to parallel lists before the
					// dictionary is cleared, because the popups are then recreated from these
					// lists and the open flags must survive.
					var annots = new List<Annot>();
					var pages = new List<int>();
					var isOpens = new List<bool>();
					foreach (var kvp in m_view.AllAnnots)
					{
						Markup i = new Markup(kvp.Value.m_annot);
						annots.Add(kvp.Value.m_annot);
						pages.Add(kvp.Value.m_pagenum);
						isOpens.Add(i.GetPopup().IsOpen());
						// Each old popup canvas is removed from the view so recreation does not
						// leave duplicates behind.
						m_view.GetCanvas().Children.Remove(kvp.Key);
					}
					m_view.AllAnnots.Clear();

					// Recreate All Popups
					int j = 0;
					if (j < annots.Count)
					{
						do
						{
							Markup ni = new Markup(annots[j]);
							// CreatePopupCanvas always shows the popup and adds it to AllAnnots,
							// which is why the closed state is put back in a second pass.
							CreatePopupCanvas(annots[j], ni.GetPopup().GetRect(), pages[j]);
							j++;
						} while (j < annots.Count);
					}

					//Recover IsOpen and PopupIsVisible
					int k = 0;
					if (k < annots.Count)
					{
						do
						{
							// Popups that were closed before the refresh are found again by their
							// annotation and hidden, which also writes the closed state back to
							// the annotation.
							if (!isOpens[k])
							{
								foreach (var kvp in m_view.AllAnnots)
								{
									if (kvp.Value.m_annot == annots[k])
									{
										PopupCanvas = kvp.Key;
										PopupIsVisible = false;
									}
								}
							}
							k++;
						} while (k < annots.Count);
					}

					// Unlock the document
					m_view.GetDoc().Unlock();
				}
				else
				{
					// In single page and facing modes every popup is hidden; each hide also marks
					// its annotation's popup as closed.
					foreach (var kvp in m_view.AllAnnots)
					{
						PopupCanvas = kvp.Key;
						PopupIsVisible = false;
					}

					// Unlock the document
					m_view.GetDoc().Unlock();
				}
			}
		}

		public virtual void CreateAnnotPopupMenu(bool hasAnnot)
		{
			// Create Context Menu
			ContextMenu menu = new ContextMenu();
			// A new menu is built and attached to the canvas on every right button release,
			// replacing the previous one.
			m_view.GetCanvas().ContextMenu = menu;
			// Add Menu Items to Context Menu
			MenuItem zoomIn = new MenuItem();
			zoomIn.Header = "Zoom In";
			zoomIn.Click+=new RoutedEventHandler(ZoomInClicked);
			MenuItem zoomOut = new MenuItem();
			zoomOut.Header = "Zoom Out";
			zoomOut.Click+=new RoutedEventHandler(ZoomOutClicked);
			MenuItem fitPage = new MenuItem();
			fitPage.Header = "Fit Page";
			fitPage.Click+=new RoutedEventHandler(FitPageClicked);
			MenuItem fitWidth = new MenuItem();
			fitWidth.Header = "Fit Width";
			fitWidth.Click+=new RoutedEventHandler(FitWidthClicked);
			MenuItem rotateCW = new MenuItem();
			rotateCW.Header = "Rotate Clockwise";
			rotateCW.Click+=new RoutedEventHandler(RotateCWClicked);
			MenuItem copy = new MenuItem();
			copy.Header = "Copy";
			copy.Click+=new RoutedEventHandler(CopyClicked);
			MenuItem selectAll = new MenuItem();
			selectAll.Header = "Select All";
			selectAll.Click+=new RoutedEventHandler(SelectAllClicked);
			MenuItem unselectAll = new MenuItem();
			unselectAll.Header = "Deselect All";
			unselectAll.Click+=new RoutedEventHandler(DeselectAllClicked);
			MenuItem deleteAnnot = new MenuItem();
			deleteAnnot.Header = "Delete Annotation";
			deleteAnnot.Click+=new RoutedEventHandler(DeleteClicked);
			MenuItem openPopup = new MenuItem();
			openPopup.Header = "Open Pop-Up Note";
			openPopup.Click+=new RoutedEventHandler(OpenPopClicked);
			MenuItem paste = new MenuItem();
			paste.Header = "Paste";
			paste.Click+=new RoutedEventHandler(PasteClicked);
			
			// Add Items and Separators To Context Menu
			Separator separator = new Separator();
			menu.Items.Add(zoomIn);
			menu.Items.Add(zoomOut);
			menu.Items.Add(fitPage);
			menu.Items.Add(fitWidth);
			menu.Items.Add(rotateCW);
			menu.Items.Add(separator);
			menu.Items.Add(copy);
			menu.Items.Add(paste);
			menu.Items.Add(selectAll);
			menu.Items.Add(unselectAll);
			// Delete and open-note entries appear only when an annotation lies under the release
			// point.
			if (hasAnnot)
			{
				separator = new Separator();
				menu.Items.Add(separator);
				menu.Items.Add(deleteAnnot);
				menu.Items.Add(openPopup);
			}
			// Open context menu
			m_view.GetCanvas().ContextMenu.IsOpen = true;
		}

		public virtual void ZoomInClicked(object sender, RoutedEventArgs e)
		{
			// Each step scales by 1.25, so zooming in then out returns to the starting zoom, for
			// example 1.0 to 1.25 and back to 1.0.
			m_view.SetZoom(m_view.GetZoom() * 1.25);
		}

		public virtual void ZoomOutClicked(object sender, RoutedEventArgs e)
		{
			m_view.SetZoom(m_view.GetZoom() / 1.25);
		}
		
		public virtual void FitPageClicked(object sender, RoutedEventArgs e)
		{
			m_view.SetPageViewMode(PDFViewWPF.PageViewMode.e_fit_page);
		}

		public virtual void FitWidthClicked(object sender, RoutedEventArgs e)
		{
			m_view.SetPageViewMode(PDFViewWPF.PageViewMode.e_fit_width);
		}
		
		public virtual void RotateCWClicked(object sender, RoutedEventArgs e)
		{
			m_view.RotateClockwise();
		}

		public virtual void CopyClicked(object sender, RoutedEventArgs e)
		{
			m_view.CopySelectedTextToClipboardAsUnicode();
		}
		
		public virtual void SelectAllClicked(object sender, RoutedEventArgs e)
		{
			m_view.SelectAll();
		}
		
		public virtual void DeselectAllClicked(object sender, RoutedEventArgs e)
		{
			m_view.ClearSelection();
		}
		
		public virtual void PasteClicked(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Delete annotation context menu click event handler
		/// </summary>
		/// <param name="sender">Delete item on the context menu</param>
		/// <param name="e">The routed event argument</param>
		public virtual void DeleteClicked(object sender, RoutedEventArgs e)
		{
			// The menu handlers act on the annotation under m_start, the point recorded on right
			// button down, not on where the menu item was clicked.
			if (m_view.GetAnnotationAt(m_start.X, m_start.Y) != null)
			{
				m_view.GetDoc().Lock();
				Annot annot = new Annot(m_view.GetAnnotationAt(m_start.X, m_start.Y));
				Page page = m_view.GetDoc().GetPage(GetPageNum(m_start.X, m_start.Y));

				// The popup belonging to the annotation is removed first; the loop breaks right
				// after removing from AllAnnots because the dictionary may not be enumerated after
				// it changes.
				foreach (var kvp in m_view.AllAnnots)
				{
					if (kvp.Value.m_annot == annot)
					{
						m_view.GetCanvas().Children.Remove(kvp.Key);
						m_view.AllAnnots.Remove(kvp.Key);
						break;
					}
				}

				// The annotation leaves the page only after its popup is gone, and the removal
				// event is raised after the document is unlocked.
				page.AnnotRemove(annot);
				m_view.Update(annot, GetPageNum(m_start.X, m_start.Y));
				m_view.GetDoc().Unlock();

				// Raise Annotation Modified Event for WPF Control
				RoutedEventArgs arg = new RoutedEventArgs(PDFViewWPF.AnnotationRemovedEvent);
				m_view.RaiseEvent(arg);
			}
		}

		/// <summary>
		/// Open popup context menu click event handler
		/// </summary>
		/// <param name="sender">Open popup item on the context menu</param>
		/// <param name="e">The routed event argument</param>
		public virtual void OpenPopClicked(object sender, RoutedEventArgs e)
		{
			if (m_view.GetAnnotationAt(m_start.X, m_start.Y) != null)
			{
				Annot annot = new Annot(m_view.GetAnnotationAt(m_start.X, m_start.Y));
				if (annot.IsValid())
				{
					// These annotation types return early without a note popup; every other valid
					// type is treated as a markup annotation.
					switch (annot.GetType())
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
						default:
							break;
					}

					Markup markup = new Markup(annot);
					// Check if annot popup exists
					foreach (var kvp in m_view.AllAnnots)
					{
						// An existing popup for this annotation is reused and shown rather than
						// created a second time.
						if (kvp.Value.m_annot == annot)
						{
							PopupCanvas = kvp.Key;
							if (!markup.GetPopup().IsOpen())
								PopupIsVisible = true;
							return;
						}
					}
					// A stored popup rect of 50 by 50 or less is replaced by a default 200 by 200
					// box 60 units right of the annotation, vertically centred on its top edge.
					if (markup.GetPopup().GetRect().Width() > 50 && markup.GetPopup().GetRect().Height() > 50)
					{
						CreatePopupCanvas(annot, markup.GetPopup().GetRect(),GetPageNum(m_start.X, m_start.Y));
					}
					else
					{
						Rect rect = new Rect(annot.GetRect().x2 + 60, annot.GetRect().y2-100, annot.GetRect().x2 + 260, annot.GetRect().y2 + 100);
						CreatePopupCanvas(annot, rect, GetPageNum(m_start.X, m_start.Y));
					}
				}
			}
		}

		/// <summary>
		/// Returns whether this tool may want clicks at the given location
		/// </summary>
		/// <param name="x">The x screen coordinate</param>
		/// <param name="y">The y screen coordinate</param>
		/// <returns>Whether the tool may want the clicks at the given location</returns>
		public bool WantsClicks(int x, int y)
		{
			switch (GetType())
			{
				case PDFViewWPF.ToolMode.e_custom:
				case PDFViewWPF.ToolMode.e_pan:
				case PDFViewWPF.ToolMode.e_text_rect_select:
				case PDFViewWPF.ToolMode.e_text_struct_select:
				case PDFViewWPF.ToolMode.e_zoom_in:
				case PDFViewWPF.ToolMode.e_zoom_out:
				case PDFViewWPF.ToolMode.e_annot_edit:
				case PDFViewWPF.ToolMode.e_line_create:
				case PDFViewWPF.ToolMode.e_arrow_create:
				case PDFViewWPF.ToolMode.e_rect_create:
				case PDFViewWPF.ToolMode.e_oval_create:
				case PDFViewWPF.ToolMode.e_ink_create:
				case PDFViewWPF.ToolMode.e_text_annot_create:
				case PDFViewWPF.ToolMode.e_stamp_create:
				case PDFViewWPF.ToolMode.e_text_box_create:
				case PDFViewWPF.ToolMode.e_calloutbox_create:
				case PDFViewWPF.ToolMode.e_polygon_create:
				case PDFViewWPF.ToolMode.e_polyline_create:
				case PDFViewWPF.ToolMode.e_file_attachment:
				case PDFViewWPF.ToolMode.e_sound_attachment:
				case PDFViewWPF.ToolMode.e_movie_attachment:
				case PDFViewWPF.ToolMode.e_caret_create:
				case PDFViewWPF.ToolMode.e_typewriter_create:
					return true;
				default:
					// For tool modes not listed, a click counts only after the pointer has moved
					// more than 5 pixels from m_start on either axis.
					if (Math.Abs(x - m_start.X) > 5 || Math.Abs(y - m_start.Y) > 5)
						return true;
					return false;
			}
		}

		public virtual void DeselectAllAnnots()
		{

		}
		public virtual void SelectAnnotation(Annot annot, int pagenum)
		{

		}
		public virtual void DeselectAnnotation(Annot annot)
		{

		}

		public virtual void RemoveAnnotation()
		{

		}

		public void DrawAnnotShape(Shape shape, Point startPoint, Point endPoint, bool mirrorH, bool mirrorV)
		{
			if (!m_view.GetCanvas().Children.Contains(shape))
				m_view.GetCanvas().Children.Add(shape);
			shape.Fill = Brushes.Transparent;
			shape.Stroke = Brushes.Red;
			shape.StrokeThickness = 1;
			shape.Width = Math.Abs(endPoint.X - startPoint.X);
			shape.Height = Math.Abs(endPoint.Y - startPoint.Y);
			// Scroll offsets are added to turn viewport points into canvas positions.
			shape.SetValue(Canvas.LeftProperty, m_view.m_scrollviewer.HorizontalOffset + startPoint.X);
			shape.SetValue(Canvas.TopProperty, m_view.m_scrollviewer.VerticalOffset + startPoint.Y);

			bool mH, mV;
			// The mirror flags are derived from the drag direction and the mirrorH and mirrorV
			// arguments are not used; a drag up and to the left flips both axes so the shape grows
			// back from the start point.
			if (startPoint.X - endPoint.X > 0 && startPoint.Y - endPoint.Y > 0)
			{
				mH = true;
				mV = true;
			}
			else if (startPoint.X - endPoint.X > 0 && startPoint.Y - endPoint.Y < 0)
			{
				mH = true;
				mV = false;
			}
			else if (startPoint.X - endPoint.X < 0 && startPoint.Y - endPoint.Y > 0)
			{
				mH = false;
				mV = true;
			}
			else
			{
				mH = false;
				mV = false;
			}
			ScaleTransform transform = new ScaleTransform();
			if (mH)
				transform.ScaleX = -1;
			else
				transform.ScaleX = 1;
			if (mV)
				transform.ScaleY = -1;
			else
				transform.ScaleY = 1;
			shape.RenderTransform = transform;
		}

		public void UpdateShape(Shape shape, bool mirrorH, bool mirrorV)
		{
			ScaleTransform transform = new ScaleTransform();
			if (mirrorH)
				transform.ScaleX = -1;
			else
				transform.ScaleX = 1;
			if (mirrorV)
				transform.ScaleY = -1;
			else
				transform.ScaleY = 1;
			shape.RenderTransform = transform;
		}

		public void RemoveAnnotShape(Shape shape)
		{
			m_view.GetCanvas().Children.Remove(shape);
		}

		public bool PopupIsVisible
		{
			get
			{
				return _PopupIsVisible;
			}
			set
			{
				bool set = true;
				m_view.GetDoc().Lock();

				// Show Popup
				if (value != _PopupIsVisible)
				{
					_PopupIsVisible = value;
				}
				if (_PopupIsVisible == set)
				{
					foreach (var kvp in m_view.AllAnnots)
					{
						if (kvp.Key == PopupCanvas)
						{
							Markup markup = new Markup(kvp.Value.m_annot);
							markup.GetPopup().SetOpen(true);
							// The popup rect's top-left in page space is the smaller x and the
							// larger y, since page y grows upward; these are converted to canvas
							// coordinates to place the canvas.
							double right = markup.GetPopup().GetRect().x1;
							double left = markup.GetPopup().GetRect().x2;
							double l = Math.Min(left, right);
							double up = markup.GetPopup().GetRect().y2;
							double bottom = markup.GetPopup().GetRect().y1;
							double u = Math.Max(bottom, up);
							m_view.ConvPagePtToScreenPt(ref l, ref u, kvp.Value.m_pagenum);
							m_view.ConvScreenPtToWPFCanvasPt(ref l, ref u);
							// The current canvas size is passed, so showing a popup re-applies the
							// 100 pixel minimum and refreshes the stored popup rect and the
							// pointer.
							UpdateCurrentPopupCanvas(PopupCanvas, l, u, PopupCanvas.Width, PopupCanvas.Height);
							PopupCanvas.Visibility = Visibility.Visible;
							break;
						}
					}
				}
				// Hide Popup
				else
				{
					// Hiding reads PopupCanvas without a null check, so a hide request with no
					// popup selected throws before the document is unlocked.
					PopupCanvas.Visibility = Visibility.Collapsed;
					foreach (var kvp in m_view.AllAnnots)
					{
						if (kvp.Key == PopupCanvas)
						{
							Markup markup = new Markup(kvp.Value.m_annot);
							markup.GetPopup().SetOpen(false);
							break;
						}
					}
				}
				m_view.GetDoc().Unlock();
				
			}
		}

		/// <summary>
		/// Called to update the dimensions and position of a popup that is currently being interacted with
		/// </summary>
		/// <param name="popup">The popup being updated</param>
		/// <param name="x">The x coordinate of the left of the popup</param>
		/// <param name="y">The y coordinate of the top of the popup</param>
		/// <param name="width">The width of the popup</param>
		/// <param name="height">The height of the popup</param>
		protected virtual void UpdateCurrentPopupCanvas(Canvas popup, double x, double y, double width, double height)
		{
			if (popup != null)
			{
				// Sizes are clamped to at least 100 by 100 to match the MinWidth and MinHeight set
				// when the popup is built, and the clamped values are what get written to the
				// annotation.
				if (width < 100)
					width = 100;
				if (height < 100)
					height = 100;
				// Find Annot and Page Number
				foreach (var kvp in m_view.AllAnnots)
				{
					if (kvp.Key == popup)
					{
						m_view.GetDoc().Lock();
						Markup markup = new Markup(kvp.Value.m_annot);

						// Set Dimensions
						popup.Width = width;
						popup.Height = height;
						popup.SetValue(Canvas.LeftProperty, x);
						popup.SetValue(Canvas.TopProperty, y);

						// Resize Popup
						double x1 = x;
						double y1 = y;
						m_view.ConvWPFCanvasPtToScreenPt(ref x1, ref y1);
						m_view.ConvScreenPtToPagePt(ref x1, ref y1, kvp.Value.m_pagenum);
						// The canvas top-left becomes the page-space top-left, and the rect
						// extends downward in page space by the canvas height, which mixes canvas
						// pixels with page units; the stored rect matches on screen only when one
						// page unit spans one pixel.
						Rect r = new Rect(x1, y1-height, x1+width, y1);
						r.Normalize();
						markup.GetPopup().Resize(r);

						// Resize Content Box
						FrameworkElement grid =
						  (FrameworkElement)VisualTreeHelper.GetChild(popup, 1);
						grid.Width = width;
						grid.Height = height;

						// Update popup pointer
						var pointer = (Polygon)VisualTreeHelper.GetChild(popup, 0);
						Point p = new Point();
						double annotLeftX = kvp.Value.m_annot.GetRect().x1;
						double annotRightX = kvp.Value.m_annot.GetRect().x2;
						double annotBottomY = kvp.Value.m_annot.GetRect().y1;
						double annotTopY= kvp.Value.m_annot.GetRect().y2;
						m_view.ConvPagePtToScreenPt(ref annotLeftX, ref annotBottomY, kvp.Value.m_pagenum);
						m_view.ConvPagePtToScreenPt(ref annotRightX, ref annotTopY, kvp.Value.m_pagenum);
						m_view.ConvScreenPtToWPFCanvasPt(ref annotLeftX, ref annotBottomY);
						m_view.ConvScreenPtToWPFCanvasPt(ref annotRightX, ref annotTopY);
						// Default popup
						double x2 = annotLeftX - x;
						p.X = x2;
						double y2 = annotBottomY - y;
						p.Y = y2;
						//Double-down case
						double midx = (annotRightX + annotLeftX) * 0.5;
						// Tip selection per axis: it defaults to the annotation's left and bottom
						// edge, switches to the top edge when the popup lies wholly above the
						// annotation's vertical middle, and to the right edge when the popup
						// starts right of its horizontal middle.
						if (x + width < midx)
							p.X = x2;
						//Up-right case
						double midy = (annotTopY + annotBottomY) * 0.5;
						if (y + height < midy)
							p.Y = annotTopY - y;
						//Up-left case
						if (x > midx)
							p.X = annotRightX - x;
						//Up-down case
						if (y > midy)
							p.Y = y2;

						pointer.Points[0] = p;
						double halfy = height*0.5, halfx = width*0.5;
						Point middle = new Point(halfx, halfy);
						// The two base corners sit 15 pixels from the popup centre, perpendicular
						// to the line from the centre to the tip, giving a wedge 30 pixels wide at
						// its base.
						double angle = Math.Atan2(middle.Y - p.Y,
										 middle.X - p.X);
						double y3 = Math.Sin(angle) * 15;
						double x3 = Math.Cos(angle) * 15;
						// X and Y are swapped on purpose: (sin, cos) is the direction turned a
						// quarter, so p1 and p2 fall on either side of the centre line. Example: a
						// tip straight left of the centre gives angle 0, q = (0, 15), so the
						// corners sit 15 above and 15 below the centre.
						Point q = new Point(y3, x3);
						Point p1 = new Point(halfx - q.X, q.Y + halfy);
						Point p2 = new Point(q.X + halfx, halfy - q.Y);
						pointer.Points[1] = p1;
						pointer.Points[2] = p2;

						m_view.GetDoc().Unlock();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns a canvas to hold the popup note with a given annot, rect, and page number
		/// </summary>
		/// <param name="a">The annot whose popup is being created</param>
		/// <param name="r">The desired rect for the popup</param>
		/// <param name="pagenum">The page where the popup and annot will lie</param>
		/// <returns>The created canvas</returns>
		protected virtual Canvas CreatePopupCanvas(Annot a, Rect r, int pagenum)
		{
			// Initializing Canvas
			Canvas popup = new Canvas();
			popup.Width = r.Width();
			popup.Height = r.Height();
			popup.MinWidth = 100;
			popup.MinHeight = 100;
			popup.MaxWidth = m_view.GetViewWidth();
			popup.MaxHeight = m_view.GetViewHeight();
			Page page = m_view.GetDoc().GetPage(pagenum);
			Rect pageBounds = page.GetCropBox();
			// Get rect for conversions
			double left = r.x1;
			double right = r.x2;
			double top = r.y2;
			double bottom = r.y1;

			// Get popup's left and top
			double l = Math.Min(left, right);
			double u = Math.Max(bottom, top);

			// Fix bounds
			if (r.x1 < pageBounds.x1)
				l = pageBounds.x1;
			if (r.x2 > pageBounds.x2)
			{
				double pageRight = pageBounds.x2;
				l = pageRight - popup.Width;
			}
			if (r.y2 > pageBounds.y2)
				u = pageBounds.y2;
			if (r.y1 < pageBounds.y1)
				u = popup.Height + pageBounds.y1;

			// Set new rect
			r.x1 = l;
			r.x2 = popup.Width + r.x1;
			r.y2 = u;
			r.y1 = r.y2 - popup.Height;
			r.Normalize();
			m_view.ConvPagePtToScreenPt(ref l, ref u, pagenum);
			m_view.ConvScreenPtToWPFCanvasPt(ref l, ref u);
			popup.SetValue(Canvas.LeftProperty, l);
			popup.SetValue(Canvas.TopProperty, u);
			popup.MouseLeftButtonDown += new MouseButtonEventHandler(OnPopupMouseDown);
			popup.MouseMove += new MouseEventHandler(OnPopupMouseMove);
			popup.MouseLeftButtonUp += new MouseButtonEventHandler(OnPopupMouseUp);

			// Get background and font color
			ColorPt annotColor = new ColorPt();
			Markup markup = new Markup(a);
			// The adjusted rect is written back to the annotation's popup before any display code,
			// so the document matches where the canvas is placed.
			markup.GetPopup().Resize(r);
			if ((Annot)markup != null)
			{
				annotColor.Set(markup.GetColorAsRGB());
			}
			else
			{
				annotColor.Set(1.0, 1.0, 0.0);
			}
			// Perceived brightness as 0.3 R + 0.59 G + 0.11 B; above 0.5 the text is black,
			// otherwise white. Example: yellow (1, 1, 0) gives 0.89, so black text.
			double g = 0.59 * annotColor.Get(1);
			double green = (0.3 * annotColor.Get(0)) + g;
			double Y = (0.11 * annotColor.Get(2)) + green;
			System.Windows.Media.Color fontColor = new System.Windows.Media.Color();
			if (Y > 0.5)
			{
				fontColor = System.Windows.Media.Colors.Black;
			}
			else
			{
				fontColor = System.Windows.Media.Colors.White;
			}

			// Create customized popup
			Border border = new Border();
			border.Width = r.Width();
			border.Height = r.Height();
			border.MinWidth = 100;
			border.MinHeight = 100;
			border.MaxWidth = m_view.GetViewWidth();
			border.MaxHeight = m_view.GetViewHeight();
			SolidColorBrush backgroundBrush = new SolidColorBrush();
			System.Windows.Media.Color backgroundColor = Module1.bfq(annotColor);
			backgroundBrush.Color = backgroundColor;
			border.Background = backgroundBrush;
			SolidColorBrush boldBrush = new SolidColorBrush();
			boldBrush.Color = fontColor;
			border.BorderBrush = Brushes.Gray;
			Thickness border_thickness = new Thickness(1.0);
			border.BorderThickness = border_thickness;
			CornerRadius corner = new CornerRadius(5.0);
			border.CornerRadius = corner;
			popup.Children.Add(border);
			Grid grid = new Grid();
			Thickness grid_margins = new Thickness(8, 8, 8, 4);
			grid.Margin = grid_margins;

			//Define the Rows
			RowDefinition rd1 = new RowDefinition();
			rd1.Height = GridLength.Auto;
			RowDefinition rd2 = new RowDefinition();
			rd2.Height = GridLength.Auto;
			RowDefinition rd3 = new RowDefinition();
			rd3.Height = GridLength.Auto;
			RowDefinition rd4 = new RowDefinition();
			RowDefinition rd5 = new RowDefinition();
			rd5.Height = GridLength.Auto;
			grid.RowDefinitions.Add(rd1);
			grid.RowDefinitions.Add(rd2);
			grid.RowDefinitions.Add(rd3);
			// The fourth row has star height so the content box takes the space left over by the
			// title, date, separator and resize handle rows.
			grid.RowDefinitions.Add(rd4);
			grid.RowDefinitions.Add(rd5);
			border.Child = grid;

			// Create Title-bar
			Grid title = new Grid();
			ColumnDefinition cd1 = new ColumnDefinition();
			ColumnDefinition cd2 = new ColumnDefinition();
			cd2.Width = GridLength.Auto;
			title.ColumnDefinitions.Add(cd1);
			title.ColumnDefinitions.Add(cd2);
			Grid.SetRow(title, 0);
			grid.Children.Add(title);

			// Create Title Block
			TextBlock objectType = new TextBlock();
			objectType.Foreground = boldBrush;
			objectType.Text = markup.GetTitle();
			if (String.IsNullOrWhiteSpace(markup.GetTitle()))
			{
				objectType.Text = Module1.bfo(a);
			}
			objectType.FontWeight = FontWeights.Bold;
			Grid.SetColumn(objectType, 0);
			title.Children.Add(objectType);

			// Create Button
			Grid button = new Grid();
			Grid.SetColumn(button, 1);
			title.Children.Add(button);
			Rectangle square = new Rectangle();
			square.Width = 12;
			square.Height = 12;
			square.Stroke = boldBrush;
			square.StrokeThickness = 1;
			square.Fill = Brushes.Transparent;
			button.Children.Add(square);
			square.MouseLeftButtonDown += new MouseButtonEventHandler(HidePopup);

			Line line_m1 = new Line();
			line_m1.X1 = 0;
			line_m1.X2 = 8;
			line_m1.Y1 = 0;
			line_m1.Y2 = 0;
			line_m1.Stroke = boldBrush;
			line_m1.StrokeThickness = 1.5;
			Thickness m1 = new Thickness(2, 10, 0, 0);
			line_m1.Margin = m1;
			// Decorative lines ignore hit testing so clicks reach the square close button and the
			// resize rectangle underneath them.
			line_m1.IsHitTestVisible = false;
			button.Children.Add(line_m1);

			// Create Date Block
			TextBlock date = new TextBlock();
			date.Foreground = boldBrush;
			date.Text = markup.GetDate().year
				+ "-" + markup.GetDate().month
				+ "-" + markup.GetDate().day
				+ " " + markup.GetDate().hour
				+ ":" + markup.GetDate().minute
				+ ":" + markup.GetDate().second;
			Grid.SetRow(date, 1);
			grid.Children.Add(date);

			// Create Separating Line
			Separator separator = new Separator();
			Grid.SetRow(separator, 2);
			grid.Children.Add(separator);

			// Create Text Block
			ContentBox = new TextBox();
			ContentBox.Background = Brushes.WhiteSmoke;
			ContentBox.BorderBrush = Brushes.Gray;
			Thickness contentBorder = new Thickness(1);
			ContentBox.BorderThickness = contentBorder;
			ContentBox.TextWrapping = TextWrapping.Wrap;
			ContentBox.AcceptsReturn = true;
			ContentBox.AcceptsTab = true;
			ContentBox.AutoWordSelection = true;
            ContentBox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
			// Registered with handledEventsToo so scroll changes inside the box are caught even if
			// already handled, and then marked handled so the page view does not scroll.
			ContentBox.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnContentBoxScrollChanged), true);
			ContentBox.Text = markup.GetContents();
			ContentBox.TextChanged += new TextChangedEventHandler(OnContentBoxTextChanged);
			ContentBox.MouseWheel += new MouseWheelEventHandler(OnContentBoxMouseWheel);
			Grid.SetRow(ContentBox, 3);
			grid.Children.Add(ContentBox);

			// Create small resizing handle
			Rectangle resizeRect = new Rectangle();
			resizeRect.HorizontalAlignment = HorizontalAlignment.Right;
			resizeRect.Width = 14;
			resizeRect.Height = 15;
			resizeRect.Fill = Brushes.Transparent;
			resizeRect.Tag = "ResizeControl";
			resizeRect.MouseLeftButtonDown += new MouseButtonEventHandler(OnPopupResizePopupMouseDown);
			resizeRect.MouseMove += new MouseEventHandler(OnPopupResizeMouseMove);
			resizeRect.MouseLeftButtonUp += new MouseButtonEventHandler(OnPopupResizePopupMouseUp);
			Grid.SetRow(resizeRect, 4);
			grid.Children.Add(resizeRect);
			Line line_r1 = new Line();
			line_r1.X1 = 0;
			line_r1.X2 = 10;
			line_r1.Y1 = 10;
			line_r1.Y2 = 0;
			line_r1.Stroke = boldBrush;
			line_r1.StrokeThickness = 1;
			line_r1.HorizontalAlignment = HorizontalAlignment.Right;
			Thickness r1 = new Thickness(0, 3, 0, 0);
			line_r1.Margin = r1;
			line_r1.IsHitTestVisible = false;
			Grid.SetRow(line_r1, 4);
			grid.Children.Add(line_r1);
			Line line_r2 = new Line();
			line_r2.X1 = 2;
			line_r2.X2 = 8;
			line_r2.Y1 = 8;
			line_r2.Y2 = 2;
			line_r2.Stroke = boldBrush;
			line_r2.StrokeThickness = 1;
			line_r2.HorizontalAlignment = HorizontalAlignment.Right;
			Thickness r2 = new Thickness(0, 5, 0, 0);
			line_r2.Margin = r2;
			line_r2.IsHitTestVisible = false;
			Grid.SetRow(line_r2, 4);
			grid.Children.Add(line_r2);
			Line line_r3 = new Line();
			line_r3.X1 = 4;
			line_r3.X2 = 6;
			line_r3.Y1 = 6;
			line_r3.Y2 = 4;
			line_r3.Stroke = boldBrush;
			line_r3.StrokeThickness = 1;
			line_r3.HorizontalAlignment = HorizontalAlignment.Right;
			Thickness r3 = new Thickness(0, 7, 0, 0);
			line_r3.Margin = r3;
			line_r3.IsHitTestVisible = false;
			Grid.SetRow(line_r3, 4);
			grid.Children.Add(line_r3);

			// Create pointer
			var p = new Polygon();
			Point q = new Point();
			double annotLeftX = a.GetRect().x1;
			double annotRightX = a.GetRect().x2;
			double annotBottomY = a.GetRect().y1;
			double annotTopY = a.GetRect().y2;
			m_view.ConvPagePtToScreenPt(ref annotLeftX, ref annotBottomY, pagenum);
			m_view.ConvPagePtToScreenPt(ref annotRightX, ref annotTopY, pagenum);
			// Convert screen points to popup points
			m_view.ConvScreenPtToWPFCanvasPt(ref annotLeftX, ref annotBottomY);
			m_view.ConvScreenPtToWPFCanvasPt(ref annotRightX, ref annotTopY);
			// Default popup
			double x = annotLeftX - l;
			q.X = x;
			double y = annotBottomY - u;
			q.Y = y;
			//Double-down case
			double midx = (annotRightX + annotLeftX) * 0.5;
			if (r.Width() + l < midx)
				q.X = x;
			//Up-right case
			double midy = (annotTopY + annotBottomY) * 0.5;
			if (r.Height() + u < midy)
				q.Y = annotTopY - u;
			//Up-left case
			if (l > midx)
				q.X = annotRightX - l;
			//Up-down case
			if (u > midy)
				q.Y = y;

			p.Points.Add(q);
			p.Stroke = backgroundBrush;
			p.StrokeThickness = 2;
			SolidColorBrush pointerBrush = new SolidColorBrush();
			System.Windows.Media.Color pointerColor = Module1.bfq(annotColor);
			pointerBrush.Color = pointerColor;
			pointerBrush.Opacity = 0.5;
			p.Fill = pointerBrush;
			p.IsHitTestVisible = false;

			Point midpoints = new Point(r.Width() * 0.5, r.Height() * 0.5);
			Point m11 = midpoints;
			double dy = m11.Y - q.Y;
			double dx = m11.X - q.X;
			double angle = Math.Atan2(dy, dx);
			double yPos = Math.Cos(angle) * 15;
			double xPos = Math.Sin(angle) * 15;
			Point add_m2 = new Point(xPos, yPos);
			Point m12 = add_m2;

			double endY = r.Height() * 0.5;
			double endX = r.Width() * 0.5;
			Point p1 = new Point(endX - m12.X, m12.Y + endY);
			double tmpY = r.Height() * 0.5;
			double tmpX = r.Width() * 0.5;
			Point p2 = new Point(m12.X + tmpX, tmpY - m12.Y);
			p.Points.Add(p1);
			p.Points.Add(p2);
			// The pointer goes in at index 0, so it is drawn under the border and
			// UpdateCurrentPopupCanvas can find it by that index.
			popup.Children.Insert(0, p);

			// Others
			popup.Focusable = true;
			popup.MouseEnter += new MouseEventHandler(OnPopupMouseEnter);
			// PopupCanvas is set before PopupIsVisible, because the setter shows whichever canvas
			// is current; the canvas joins AllAnnots only afterwards, so that setter finds no
			// entry yet and does not place it.
			PopupCanvas = popup;
			PopupIsVisible = true;
			markup.GetPopup().SetOpen(true);
			m_view.GetCanvas().Children.Add(popup);
			PopupHelper popupHelper = new PopupHelper(a, pagenum);
			m_view.AllAnnots.Add(popup, popupHelper);
			return popup;
		}

		/// <summary>
		/// A mouse down event for popup canvas
		/// </summary>
		/// <param name="sender">The popup canvas which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnPopupMouseDown(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			((Canvas)sender).CaptureMouse();
			Point s = e.GetPosition(m_view);
			m_start = s;
			double x = (double)PopupCanvas.GetValue(Canvas.LeftProperty);
			double y = (double)PopupCanvas.GetValue(Canvas.TopProperty);
			Point p = new Point(x, y);
			PopupOldPos = p;
			MoveMouseIsDown = true;
		}

		/// <summary>
		/// A mouse up event for popup canvas
		/// </summary>
		/// <param name="sender">The popup canvas which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnPopupMouseUp(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			((Canvas)sender).ReleaseMouseCapture();
			MoveMouseIsDown = false;
		}

		/// <summary>
		/// A mouse move event for popup canvas
		/// </summary>
		/// <param name="sender">The popup canvas which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnPopupMouseMove(object sender, MouseEventArgs e)
		{
			Point mm = e.GetPosition(m_view);
			m_mouse = mm;
			if (PopupCanvas != null && MoveMouseIsDown)
			{
				e.Handled = true;
				// The move is measured from the down point and added to the position saved at
				// mouse down, so rounding does not build up over many moves.
				double moveInX = m_mouse.X - m_start.X;
				double moveInY = m_mouse.Y - m_start.Y;
				// Get page bounds
				Rect pageBounds = m_view.GetDoc().GetPage(GetPageNum(m_start.X, m_start.Y)).GetCropBox();
				double pageLeft = pageBounds.x1;
				double pageRight = pageBounds.x2;
				double pageBottom = pageBounds.y1;
				double pageTop = pageBounds.y2;
				m_view.ConvPagePtToScreenPt(ref pageLeft, ref pageTop, GetPageNum(m_start.X, m_start.Y));
				m_view.ConvPagePtToScreenPt(ref pageRight, ref pageBottom, GetPageNum(m_start.X, m_start.Y));
				double left = Math.Min(pageLeft, pageRight);
				double right = Math.Max(pageLeft, pageRight);
				double up = Math.Max(pageBottom, pageTop);
				double bottom = Math.Min(pageBottom, pageTop);
				m_view.ConvScreenPtToWPFCanvasPt(ref left, ref bottom);
				m_view.ConvScreenPtToWPFCanvasPt(ref right, ref up);

				double x = PopupOldPos.X + moveInX;
				double y = PopupOldPos.Y + moveInY;
				// Check boundaries for right and up
				if (PopupCanvas.ActualWidth + x > right)
					x = right - PopupCanvas.ActualWidth;
				if (PopupCanvas.ActualHeight + y > up)
					y = up - PopupCanvas.ActualHeight;
				// Check boundaries for left and bottom
				if (x < left)
					x = left;
				if (y < bottom)
					y = bottom;
				UpdateCurrentPopupCanvas(PopupCanvas, x, y, PopupCanvas.ActualWidth, PopupCanvas.ActualHeight);
			}
		}

		/// <summary>
		/// A mouse down event for popup annotation resize handle
		/// </summary>
		/// <param name="sender">The rectangle which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnPopupResizePopupMouseDown(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			if (PopupCanvas != null)
			{
				Point p = e.GetPosition(PopupCanvas);
				ResizeMouseDownPoint = p;
				((FrameworkElement)sender).CaptureMouse();
				double popupLeft = (double)PopupCanvas.GetValue(Canvas.LeftProperty);
				double popupTop = (double)PopupCanvas.GetValue(Canvas.TopProperty);
				Point po = new Point(popupLeft, popupTop);
				PopupOldPos = po;
				PrevPopupWidth = PopupCanvas.ActualWidth;
				PrevPopupHeight = PopupCanvas.ActualHeight;
				ResizeMouseIsDown = true;
			}
		}

		/// <summary>
		/// A mouse up event for popup annotation resize handle
		/// </summary>
		/// <param name="sender">The rectangle which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnPopupResizePopupMouseUp(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			ResizeMouseIsDown = false;
			((FrameworkElement)sender).ReleaseMouseCapture();
		}

		/// <summary>
		/// A mouse move event for popup annotation resize handle
		/// </summary>
		/// <param name="sender">The rectangle which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnPopupResizeMouseMove(object sender, MouseEventArgs e)
		{
			if (PopupCanvas != null && ResizeMouseIsDown)
			{
				e.Handled = true;
				Rect pageBounds = m_view.GetDoc().GetPage(GetPageNum(m_start.X, m_start.Y)).GetCropBox();
				double left = pageBounds.x1;
				double right = pageBounds.x2;
				double bottom = pageBounds.y1;
				double up = pageBounds.y2;
				m_view.ConvPagePtToScreenPt(ref left, ref up, GetPageNum(m_start.X, m_start.Y));
				m_view.ConvPagePtToScreenPt(ref right, ref bottom, GetPageNum(m_start.X, m_start.Y));
				double r = Math.Max(left, right);
				double u = Math.Max(bottom, up);
				m_view.ConvScreenPtToWPFCanvasPt(ref r, ref u);

				double currentWidth;
				double currentHeight;
				Point end = e.GetPosition(PopupCanvas);
				// The new size is the saved size plus how far the pointer moved from where the
				// handle was pressed, both in popup coordinates.
				double x = end.X + PrevPopupWidth;
				currentWidth = Math.Abs(x - ResizeMouseDownPoint.X);
				Point end2= e.GetPosition(PopupCanvas);
				double y = end2.Y + PrevPopupHeight;
				currentHeight = Math.Abs(y - ResizeMouseDownPoint.Y);
				// limit based on bounds of page
				if (PopupOldPos.X + currentWidth > r)
					currentWidth = r - PopupOldPos.X;
				if (PopupOldPos.Y + currentHeight > u)
					currentHeight = u - PopupOldPos.Y;
				// update size of popup based on new width and height
				UpdateCurrentPopupCanvas(PopupCanvas, PopupOldPos.X, PopupOldPos.Y, currentWidth, currentHeight);
			}
		}

		/// <summary>
		/// A mouse up event for popup's close button
		/// </summary>
		/// <param name="sender">The rectangle which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void HidePopup(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			PopupIsVisible = false;
		}

		/// <summary>
		/// A mouse scroll changed event on popup's content box
		/// </summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnContentBoxScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// A mouse text change event on popup's content box
		/// </summary>
		/// <param name="sender">The object which fired events</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnContentBoxTextChanged(object sender, TextChangedEventArgs e)
		{
			m_view.GetDoc().Lock();
			TextBox text = (TextBox)sender;
			// The edited text box is taken from the sender, and its text is stored on the
			// annotation whose popup canvas contains that text box.
			ContentBox = text;
			// Check if annot popup exists
			foreach (var kvp in m_view.AllAnnots)
			{
				if (kvp.Key.IsAncestorOf(text))
				{
					kvp.Value.m_annot.SetContents(ContentBox.Text);

					var arg = new RoutedEventArgs(PDFViewWPF.AnnotationCommentsChangedEvent);
					m_view.RaiseEvent(arg);
					break;
				}
			}
			m_view.GetDoc().Unlock();
		}

		/// <summary>
		/// A mouse wheel event on popup's content box
		/// </summary>
		/// <param name="sender">The object which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnContentBoxMouseWheel(object sender, MouseWheelEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// A mouse enter event on popup boundaries
		/// </summary>
		/// <param name="sender">The popup canvas which fired the event</param>
		/// <param name="e">The argument containing event's properties</param>
		protected virtual void OnPopupMouseEnter(object sender, MouseEventArgs e)
		{
			// Popup came into frame
			if ((Canvas)sender != PopupCanvas)
			{
				PopupCanvas = (Canvas)sender;
			}
		}

		/// <summary>
		/// Ensures that the given popup or selection rectangle is wholly within its page's bounds 
		/// by checking and correcting its (x,y) if it falls out of bounds
		/// </summary>
		/// <param name="fe">The popup or selection rectangle being checked</param>
		/// <param name="pagenum">The page, if any, where the given shape lies</param>
		/// <param name="isSelectionRect">Whether the given shape is the selection rectangle</param>
		protected virtual void CheckMovingBoundary(FrameworkElement fe, int pagenum, bool isSelectionRect)
		{
			double xMin, yMax, yMin, xMax;
			double popupLeft = (double)fe.GetValue(Canvas.LeftProperty);
			double popupTop = (double)fe.GetValue(Canvas.TopProperty);
			double wpfCanvasRight = fe.Width + popupLeft;
			double wpfCanvasBottom = fe.Height + popupTop;
			// Get Moving Object
			if (isSelectionRect)
			{
				// A selection rectangle is checked with 3 pixels of margin on every side, and the
				// margin is added back when its position is corrected.
				popupLeft = ((double)fe.GetValue(Canvas.LeftProperty)) - 3;
				popupTop = ((double)fe.GetValue(Canvas.TopProperty)) - 3;
				wpfCanvasRight = fe.Width + popupLeft + 6;
				wpfCanvasBottom = fe.Height + popupTop + 6;
			}
			// Convert to screen points
			m_view.ConvWPFCanvasPtToScreenPt(ref popupLeft, ref popupTop);
			m_view.ConvWPFCanvasPtToScreenPt(ref wpfCanvasRight, ref wpfCanvasBottom);
			Rect pageBounds = m_view.GetDoc().GetPage(pagenum).GetCropBox();
			Page.Rotate rotation = m_view.GetRotation();

			double pageLeft = pageBounds.x1;
			double pageRight = pageBounds.x2;
			double pageBottom = pageBounds.y1;
			double pageTop = pageBounds.y2;
			m_view.ConvPagePtToScreenPt(ref pageLeft, ref pageTop, pagenum);
			m_view.ConvPagePtToScreenPt(ref pageRight, ref pageBottom, pagenum);

			// Under rotation the screen corners of the crop box swap places, so the minimum and
			// maximum edges are picked per rotation; non-rotated is the default case.
			if(rotation  == Page.Rotate.e_90)
			{
				xMin = pageRight;
				xMax = pageLeft;
				yMin = pageTop;
				yMax = pageBottom;
			}
			else if(rotation == Page.Rotate.e_180)
			{
				xMin = pageRight;
				xMax = pageLeft;
				yMin = pageBottom;
				yMax = pageTop;
			}
			else if(rotation == Page.Rotate.e_270)
			{
				xMin = pageLeft;
				xMax = pageRight;
				yMin = pageBottom;
				yMax = pageTop;
			}
			else
			{
				xMin = pageLeft;
				xMax = pageRight;
				yMin = pageTop;
				yMax = pageBottom;
			}
			// Left Boundary
			if (popupLeft < xMin)
			{
				fe.SetValue(Canvas.LeftProperty, m_view.m_scrollviewer.HorizontalOffset + xMin);
				if (isSelectionRect)
				{
					fe.SetValue(Canvas.LeftProperty, m_view.m_scrollviewer.HorizontalOffset + xMin + 3);
				}
			}
			// Right Boundary
			if (wpfCanvasRight > xMax)
			{
				fe.SetValue(Canvas.LeftProperty, m_view.m_scrollviewer.HorizontalOffset + (xMax - fe.Width));
				if (isSelectionRect)
				{
					fe.SetValue(Canvas.LeftProperty, m_view.m_scrollviewer.HorizontalOffset + (xMax - fe.Width) - 3);
				}
			}
			// Top Boundary
			if (popupTop < yMin)
			{
				fe.SetValue(Canvas.TopProperty, m_view.m_scrollviewer.VerticalOffset + yMin);
				if (isSelectionRect)
				{
					fe.SetValue(Canvas.TopProperty, m_view.m_scrollviewer.VerticalOffset + yMin + 3);
				}
			}
			// Bottom Boundary
			if (wpfCanvasBottom > yMax)
			{
				fe.SetValue(Canvas.TopProperty, m_view.m_scrollviewer.VerticalOffset + (yMax - fe.Height));
				if (isSelectionRect)
				{
					fe.SetValue(Canvas.TopProperty, m_view.m_scrollviewer.VerticalOffset + (yMax - fe.Height) - 3);
				}
			}
		}

		/// <summary>
		/// Dispose all temporary resources created by this object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
