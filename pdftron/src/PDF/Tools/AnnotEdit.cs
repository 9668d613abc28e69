/*
 * Implements an annotation editing tool for a WPF PDF view. Clicks, rubber-band drags and keyboard
 * shortcuts select annotations, and each selected one is wrapped in a SelectionHelper that draws a
 * blue outline Rectangle plus a Canvas of eight handles on the view canvas. m_selected_list and
 * m_controlptr_list grow together, so helper i pairs with handle canvas i, and
 * m_view.SelectedAnnots is updated alongside them. Drags move or resize only the outlines; on
 * release SelectionHelper.OnLMouseUp maps every outline back to page coordinates and resizes the
 * annotations. Copy keeps the selected helpers, and Paste deep-copies their annotations onto the
 * page under the last press, offset further on each repeat.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using pdftron.Common;
using pdftron.PDF;
using pdftron;
using pdftron.SDF;

namespace pdftron.PDF.Tools
{
	using Point = System.Windows.Point;

	/// <summary>
	/// Summary description for AnnotEdit.
	/// </summary>
	public partial class AnnotEdit : Tool
	{
		/// <summary>
		/// Selected helpers, index-aligned with m_controlptr_list: entry i here owns the handle
		/// canvas at entry i there, so both lists must always be added to and removed from
		/// together.
		/// </summary>
		public List<SelectionHelper> m_selected_list;
		/// <summary>
		/// Holds the same helper objects that were selected at Copy time, not copies of them; Paste
		/// reads their annotations as they are when it runs.
		/// </summary>
		public List<SelectionHelper> m_clipboard;
		public List<Canvas> m_controlptr_list;
		public PDFDoc m_clip_doc;
		/// <summary>
		/// Number of pastes since the last Copy or wrap-around; each paste shifts the target by 30
		/// page units per count.
		/// </summary>
		private int m_paste_count;
		/// <summary>
		/// Index in m_selected_list of the helper being dragged, or -1 when the press hit no
		/// selected outline; Dragging and SetRect use it to pick the handle canvas to move.
		/// </summary>
		private int m_current;
		private bool m_arrow_cursor;
		/// <summary>
		/// Set while Ctrl is held (on key down) and cleared on any key up; it makes a click toggle
		/// an annotation off and keeps the existing selection during a rubber-band drag.
		/// </summary>
		private bool m_control_down;
		private Page m_current_page;
		/// <summary>
		/// Page of the current selection, or -1 when nothing is selected.
		/// </summary>
		private int m_page_num;
		private PDFViewWPF m_view;

		public AnnotEdit(PDFViewWPF impl) : base(impl)
		{
			m_paste_count = 0;
			m_current = -1;
			m_arrow_cursor = false;
			m_control_down = false;
			m_page_num = -1;
			// If any step throws before finished is set, the finally block disposes the base and
			// the exception still propagates, so a half-built tool is not left holding base
			// resources.
			bool finished = false;
			try
			{
				m_selected_list = new List<SelectionHelper>();
				m_clipboard = new List<SelectionHelper>();
				m_controlptr_list = new List<Canvas>();
				m_view = impl;
				m_view.Cursor = Cursors.Arrow;
				finished = true;
			}
			finally
			{
				if (!finished) base.Dispose(true);
			}

		}

		public unsafe void Paste()
		{
			// An empty clipboard makes Paste a no-op, which also keeps GetRectUnion from indexing
			// an empty list.
			if (m_clipboard.Count > 0)
			{
				m_view.GetDoc().Lock();
				// m_start is the point of the last left button press, so copies land on the page
				// under that press.
				int page_num = GetPageNum(m_start.X, m_start.Y);
				Page currPage = m_view.GetDoc().GetPage(page_num);
				Rect mediabox = currPage.GetMediaBox();
				nortezo.PDF.Rect* cropbox = mediabox.mp_imp;

				// Example: on the third paste after a Copy, m_paste_count is 2, giving factor 60,
				// so the target top-left is 60 units right of x1 and 60 below y2.
				double factor = m_paste_count * 30;

				Point topleft = new Point(factor + cropbox->x1, cropbox->y2 - factor);
				// Page-space bounding box of all clipboard annotations; the copies keep their
				// layout relative to this box.
				Rect clipboard_rect = GetRectUnion(false);

				// If the union would run past the box's right edge or drop below zero, the offset
				// restarts at the top-left corner and the count resets to 0.
				if (clipboard_rect.Width() + topleft.X > cropbox->x2 ||
					topleft.Y - clipboard_rect.Height() < 0)
				{
					m_paste_count = 0;
					topleft = new Point(0.0 + cropbox->x1, cropbox->y2 - 0.0);
				}

				List<Obj> toBePasted = new List<Obj>();
				// Clears the old selection first so that only the pasted copies end up selected.
				DeselectAllAnnots();
				m_page_num = page_num;
				m_current = -1;
				List<Obj> m_clipboard_annots = new List<Obj>();
				List<Obj> itemsPasted = new List<Obj>();
				List<Point> topLeftPoints = new List<Point>();
				List<Rectangle> wpfrects = new List<Rectangle>();

				for (int i = 0; i < m_clipboard.Count; ++i)
				{
					m_clipboard_annots.Add(m_clipboard[i].m_selected.GetSDFObj());
					wpfrects.Add(m_clipboard[i].m_rect);
					topLeftPoints.Add(m_clipboard[i].m_topleft);
				}
				itemsPasted = m_view.DeepCopyAnnots(m_clipboard_annots, currPage);

				for (int i = 0; i < itemsPasted.Count; ++i)
				{
					Annot annot = new Annot(itemsPasted[i]);
					Rect rect = annot.GetRect();
					// Offset of this copy from the lower-left corner (x1, y1) of the clipboard
					// union.
					Point newtl = new Point(rect.mp_imp->x1 - clipboard_rect.mp_imp->x1, rect.mp_imp->y1 - clipboard_rect.mp_imp->y1);
					double width = rect.Width();
					double height = rect.Height();
					// Places the union's top edge at topleft.Y. Example: union x1=100, y1=200,
					// height 50; copy at x1=110, y1=220; topleft (30, 762) gives newtl (10, 20)
					// and newpos (40, 732).
					Point newpos = new Point(newtl.X + topleft.X, newtl.Y + topleft.Y - clipboard_rect.Height());
					Rect new_rect = new Rect(newpos.X, newpos.Y, newpos.X + width, newpos.Y + height);
					// Resize moves the copy to its new place with its size kept, then Update
					// redraws it on the target page.
					annot.Resize(new_rect);
					m_view.Update(annot, page_num);

					// AddAnnot builds the outline on the page under m_start, the same page
					// page_num came from.
					AddAnnot(annot);
					RoutedEventArgs newargs = new RoutedEventArgs(PDFViewWPF.AnnotationAddedEvent);
					m_view.RaiseEvent(newargs);

					RoutedEventArgs args = new RoutedEventArgs(PDFViewWPF.SelectedAnnotsChangedEvent);
					m_view.RaiseEvent(args);
				}

				m_view.GetDoc().Unlock();
				// Counted only after a real paste, so the next paste lands one step further down
				// and right.
				++m_paste_count;
			}
		}
		public void Copy()
		{
			// Resetting the count makes the first paste after a Copy land exactly at the box's
			// top-left corner.
			m_clipboard.Clear();
			m_paste_count = 0;
			for (int i = 0; i < m_selected_list.Count; ++i)
			{
				m_clipboard.Add(m_selected_list[i]);
			}
		}

		public override void OnLMouseDown(int x, int y, uint flags)
		{
			int j;
			double dx = (double)x;
			double dy = (double)y;
			Point p = new Point((double)dx, (double)dy);
			// Stored for Paste, AddAnnot and the rubber-band rectangle, which all work from the
			// press point.
			m_start = p;
			m_page_num = GetPageNum(dx, dy);
			// Scans the selected helpers, stamping the press point into every helper's m_start on
			// each pass, and stops at the first helper that is hit and accepts the press with an
			// action other than e_none; after the loop j indexes that helper, or equals Count when
			// none took it.
			for (j = 0; j < m_selected_list.Count; ++j)
			{
				int i;
				for (i = 0; i < m_selected_list.Count; ++i)
				{
					Point tempPt = new Point((double)dx, (double)dy);
					m_selected_list[i].m_start = tempPt;
				}
				if (m_selected_list[j].InRect(x, y))
				{
					m_selected_list[j].OnLMouseDown(x, y);
					if (m_selected_list[j].m_action != SelectionHelper.action.e_none)
						break;
				}
			}
			// A hit with Ctrl held toggles that annotation out of the selection; without Ctrl it
			// becomes the helper to drag.
			if (j < m_selected_list.Count)
			{
				if (m_control_down)
				{
					DeselectAnnotation(m_selected_list[j].m_selected);
				}
				else
				{
					m_current = j;
				}
			}
			else
			{
				// A press on empty space or an unselected annotation: drop the selection unless
				// Ctrl is held, then select the annotation under the point, if any.
				m_current = -1;
				if (!m_control_down)
					DeselectAllAnnots();
				m_page_num = GetPageNum(dx, dy);
				m_view.GetDoc().Lock();
				if (m_page_num >= 1 && m_view.GetAnnotationAt(dx, dy) != null)
				{

					Annot annot = new Annot(m_view.GetAnnotationAt(dx, dy));
					if (annot.IsValid())
					{
						AddAnnot(annot);
						m_dragging = false;
					}
				}
				m_view.GetDoc().Unlock();
			}
		}

		public override void OnMouseMove(int x, int y, uint flags)
		{
			base.OnMouseMove(x, y, flags);
			int i;
			double dx = (double)x;
			double dy = (double)y;
			Point p = new Point((double)dx, (double)dy);
			m_mouse = p;
			m_view.Cursor = Cursors.Arrow;
			// m_dragging is kept by the base Tool; while it is set, moves either drive the current
			// helper or draw the rubber-band rectangle.
			if (m_dragging)
			{
				if (m_current >= 0)
				{
					m_selected_list[m_current].m_dragging = true;
					m_selected_list[m_current].OnMouseMove(x, y);
				}
				else
				{
					// The rubber band is only drawn when the press was not on an annotation, and
					// without Ctrl the selection is cleared while it is drawn.
					if (m_view.GetAnnotationAt(m_start.X, m_start.Y) == null)
					{
						Point topleft = new Point((double)dx, (double)dy);
						m_view.DrawSelectRect(m_start, topleft);
						if (!m_control_down)
							DeselectAllAnnots();
					}
				}
			}
			else
			{
				for (i = 0; i < m_selected_list.Count; ++i)
				{
					SelectionHelper.action hit = m_selected_list[i].HitTest(dx, dy);
					if (hit != SelectionHelper.action.e_none)
					{
						switch (hit)
						{
							case SelectionHelper.action.e_left:
								m_view.Cursor = Cursors.SizeWE;
								break;
							case SelectionHelper.action.e_right:
								m_view.Cursor = Cursors.SizeWE;
								break;
							case SelectionHelper.action.e_top:
								m_view.Cursor = Cursors.SizeNS;
								break;
							case SelectionHelper.action.e_bottom:
								m_view.Cursor = Cursors.SizeNS;
								break;
							case SelectionHelper.action.e_topleft:
								m_view.Cursor = Cursors.SizeNWSE;
								break;
							case SelectionHelper.action.e_topright:
								m_view.Cursor = Cursors.SizeNESW;
								break;
							case SelectionHelper.action.e_bottomleft:
								m_view.Cursor = Cursors.SizeNESW;
								break;
							case SelectionHelper.action.e_bottomright:
								m_view.Cursor = Cursors.SizeNWSE;
								break;
							default:
								m_view.Cursor = Cursors.Arrow;
								break;
						}
						break;
					}
				}
			}
		}


		public override unsafe void OnLMouseReleased(int x, int y, uint flags)
		{
			int i;
			double dx = (double)x;
			double dy = (double)y;
			// Remembers the page under the release point; the rest of the method works with
			// GetPageNum directly.
			m_current_page = m_view.GetDoc().GetPage(GetPageNum(dx, dy));
			
				if (m_dragging)
				{
					m_view.GetDoc().Lock();
				// A helper was pressed, so this release commits its move or resize to the
				// document.
				if (m_current >= 0)
				{
					m_selected_list[m_current].OnLMouseUp(x, y);
				}
				else
				{
					// A rubber-band drag over an existing selection without Ctrl only clears it;
					// otherwise annotations under the band are added.
					if (m_selected_list.Count > 0 && !m_control_down)
					{
						DeselectAllAnnots();
					}
					else
					{
						int pg = GetPageNum(dx, dy);
						if (pg >= 1)
						{
							Rect rect = new Rect();
							// The band is normalised so left <= right and top <= bottom in screen
							// space, whichever way the mouse was dragged.
							double left = Math.Min((int)m_start.X, x);
							double top = Math.Min((int)m_start.Y, y);
							double right = Math.Max((int)m_start.X, x);
							double bot = Math.Max((int)m_start.Y, y);
							m_view.ConvScreenPtToPagePt(ref left, ref top, pg);
							m_view.ConvScreenPtToPagePt(ref right, ref bot, pg);
							nortezo.PDF.Rect* r = rect.mp_imp;
							// The converted screen bottom goes into y1 and the converted screen
							// top into y2.
							r->x1 = left; r->x2 = right; r->y1 = bot; r->y2 = top;
							Page p = m_view.GetDoc().GetPage(pg);
							int n = p.GetNumAnnots();
							for (i = 0; i < n; ++i)
							{
								Annot annot = p.GetAnnot(i);
								// Same filter as SelectAll: invalid, hidden and popup annotations
								// are never selected.
								if (annot.IsValid() && !annot.GetFlag(Annot.Flag.e_hidden) && annot.GetType() != Annot.Type.e_Popup)
								{
									Rect rect2 = annot.GetRect();

									// Used as an overlap test, so any annotation touching the band
									// is selected, not only those fully inside it.
									if (rect2.IntersectRect(rect2, rect))
									{
										AddAnnot(annot);

									}
								}
							}
						}
					}
				}
				// Matches the Lock taken at the start of the dragging branch; a release without a
				// drag takes no lock.
				m_view.GetDoc().Unlock();
			}
		}
		
		public override void OnKeyDown(Key c, uint flags)
		{
				// Every shortcut below runs with the document locked, including Paste, SelectAll
				// and RemoveAnnotation.
				m_view.GetDoc().Lock();
			// if ctrl+v or ctrl+c
			if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
			{
				m_control_down = true;
				if (c == Key.C)
				{
					this.Copy();
				}
				else if (c == Key.V)
				{
					this.Paste();
				}else if(c == (Key.A))
				{
					this.SelectAll(m_view.GetDoc().GetPage(m_view.GetCurrentPage()));
				}
			}
			// Delete works with or without modifiers.
			if (c == Key.Delete)
			{
				RemoveAnnotation();
			}
			m_view.GetDoc().Unlock();
		}

		public override void OnKeyUp(Key c, uint flags)
		{
			// Any key release clears the flag, not only the release of Ctrl.
			m_control_down = false;
		}
		
		public override void OnSize()
		{
			// SelectionHelper.OnSize rebuilds every outline and handle canvas from the
			// annotations' page rects after the view changes size or zoom.
			for (int i = 0; i < m_selected_list.Count; ++i)
				m_selected_list[i].OnSize();
			base.OnSize();
		}

		public override void CopyClicked(Object sender, RoutedEventArgs e)
		{
			Copy();
		}

		public override void SelectAllClicked(Object sender, RoutedEventArgs e)
		{
			SelectAll(m_view.GetDoc().GetPage(m_view.GetCurrentPage()));
		}

		public override void DeselectAllClicked(Object sender, RoutedEventArgs e)
		{
			DeselectAllAnnots();
		}

		public override void DeleteClicked(Object sender, RoutedEventArgs e)
		{
			// The base handler runs first, then the selected annotations are removed.
			base.DeleteClicked(sender, e);
			RemoveAnnotation();
		}
		
		public override void PasteClicked(Object sender, RoutedEventArgs e)
		{
			Paste();
		}

		/// <summary>
		/// Identifies this tool to the view as the annotation editing mode.
		/// </summary>
		override public PDFViewWPF.ToolMode GetType()
		{
			return PDFViewWPF.ToolMode.e_annot_edit;
		}

		/// <summary>
		/// The outlines and handle canvases must be taken off the view canvas before ClearSelection
		/// empties the lists that reference them.
		/// </summary>
		override public void DeselectAllAnnots()
		{
			int i;
			for (i = 0; i < m_selected_list.Count; ++i)
			{
				m_view.GetCanvas().Children.Remove(m_selected_list[i].m_rect);
			}
			for (i = 0; i < m_controlptr_list.Count; ++i)
			{
				m_view.GetCanvas().Children.Remove(m_controlptr_list[i]);
			}
			ClearSelection();
			RoutedEventArgs args = new RoutedEventArgs(PDFViewWPF.SelectedAnnotsChangedEvent);
			m_view.RaiseEvent(args);
		}

		/// <summary>
		/// Like AddAnnot, but with an explicit page number and scrolling so the new selection is
		/// visible.
		/// </summary>
		override public void SelectAnnotation(Annot annot, int pagenum)
		{
			Rectangle rect = new Rectangle();
			Point topleft = new Point(0.0, 0.0);
			SelectionHelper newsObj = new SelectionHelper(m_view, annot, rect, topleft, pagenum, this);
			newsObj.GetRect(rect);
			Point new_point = newsObj.GetPos(rect);
			newsObj.m_topleft = new_point;
			m_selected_list.Add(newsObj);
			// If the outline's top-left lies outside the visible scroll area, it is scrolled to a
			// third of the view in from the top and left; with a view 900 high, the vertical
			// position becomes top-left Y minus 300.
			if (newsObj.m_topleft.X < m_view.m_scrollviewer.HorizontalOffset ||
				newsObj.m_topleft.X > m_view.m_scrollviewer.HorizontalOffset + m_view.m_scrollviewer.ViewportWidth ||
				newsObj.m_topleft.Y < m_view.m_scrollviewer.VerticalOffset ||
				newsObj.m_topleft.Y > m_view.m_scrollviewer.VerticalOffset + m_view.m_scrollviewer.ViewportHeight)
			{
				m_view.SetVScrollPos(newsObj.m_topleft.Y - (m_view.GetViewHeight() / 3));
				m_view.SetHScrollPos(newsObj.m_topleft.X - (m_view.GetViewWidth() / 3));
			}
			m_view.SelectedAnnots.Add(annot);
			RoutedEventArgs args = new RoutedEventArgs(PDFViewWPF.SelectedAnnotsChangedEvent);
			m_view.RaiseEvent(args);
		}

		/// <summary>
		/// Removes the first helper whose annotation equals annot, together with its outline and
		/// the handle canvas at the same index, then drops annot from the view's list.
		/// </summary>
		override public void DeselectAnnotation(Annot annot)
		{
			int i;
			for (i = 0; i < m_selected_list.Count; ++i)
			{
				if (m_selected_list[i].m_selected == annot)
				{
					m_view.GetCanvas().Children.Remove(m_selected_list[i].m_rect);
					m_view.GetCanvas().Children.Remove(m_controlptr_list[i]);
					m_selected_list.RemoveAt(i);
					m_controlptr_list.RemoveAt(i);
					break;
				}
			}
			for (i = 0; i < m_view.SelectedAnnots.Count; ++i)
			{
				if (m_view.SelectedAnnots[i] == annot)
				{
					m_view.SelectedAnnots.RemoveAt(i);
					break;
				}
			}
			RoutedEventArgs args = new RoutedEventArgs(PDFViewWPF.SelectedAnnotsChangedEvent);
			m_view.RaiseEvent(args);
		}

		/// <summary>
		/// For each selected helper, finds the pages under the two corners of its outline, searches
		/// those pages for the annotation and deletes it there.
		/// </summary>
		override public void RemoveAnnotation()
		{
			m_view.GetDoc().Lock();
			for (int i = 0; i < m_selected_list.Count; ++i)
			{
				// Takes the smaller and larger canvas corners of the outline, then converts both
				// to screen points.
				double xMax = Math.Min(m_selected_list[i].m_topleft.X, m_selected_list[i].m_rect.Width + m_selected_list[i].m_topleft.X);
				double yMax = Math.Min(m_selected_list[i].m_topleft.Y, m_selected_list[i].m_rect.Height + m_selected_list[i].m_topleft.Y);
				double xMin = Math.Max(m_selected_list[i].m_topleft.X, m_selected_list[i].m_rect.Width + m_selected_list[i].m_topleft.X);
				double yMin = Math.Max(m_selected_list[i].m_topleft.Y, m_selected_list[i].m_rect.Height + m_selected_list[i].m_topleft.Y);
				m_view.ConvWPFCanvasPtToScreenPt(ref xMax, ref yMax);
				m_view.ConvWPFCanvasPtToScreenPt(ref xMin, ref yMin);
				int min_page = m_view.GetPageNumberFromScreenPt(xMax, yMax);
				// A corner off every page returns a number below 1, which is clamped to page 1.
				if (min_page < 1) min_page = 1;
				int max_page = m_view.GetPageNumberFromScreenPt(xMin, yMin);
				if (max_page < 1) max_page = 1;

				for (int j = Math.Min(min_page, max_page); j <= Math.Max(min_page, max_page); ++j)
				{
					Page pg = m_view.GetDoc().GetPage(j);
					int num_annots = pg.GetNumAnnots();
					for (int k = 0; k < num_annots; ++k)
					{
						if (pg.GetAnnot(k) == m_selected_list[i].m_selected)
						{
							m_selected_list[i].Delete(pg, j);
							break;
						}
					}
				}
			}
			m_view.GetDoc().Unlock();
			// Runs after Unlock; it removes the outlines and empties the lists, since the deleted
			// annotations are no longer on the page.
			DeselectAllAnnots();
			RoutedEventArgs args = new RoutedEventArgs(PDFViewWPF.AnnotationRemovedEvent);
			m_view.RaiseEvent(args);
		}

		/// <summary>
		/// Replaces the selection with every valid, non-hidden, non-popup annotation on pg.
		/// </summary>
		public void SelectAll(Page pg)
		{
			DeselectAllAnnots();
			int numAnnots = pg.GetNumAnnots();
			m_page_num = pg.GetIndex();
			m_current = -1;
			for (int i = 0; i < numAnnots; ++i)
			{
				Annot current = pg.GetAnnot(i);
				if (current.IsValid() && !current.GetFlag(Annot.Flag.e_hidden) && current.GetType()!= Annot.Type.e_Popup)
				{
					this.AddAnnot(current);
				}
			}
		}

		/// <summary>
		/// Only empties the lists and resets the indices; the WPF elements stay on the canvas
		/// unless the caller removes them first, as DeselectAllAnnots does.
		/// </summary>
		public void ClearSelection()
		{
			m_selected_list.Clear();
			m_controlptr_list.Clear();
			m_view.SelectedAnnots.Clear();
			m_page_num = -1;
			m_current = -1;
		}

		/// <summary>
		/// GetRect builds the outline and a new handle canvas and puts both on the view canvas, and
		/// GetPos reads back the outline's canvas position as the drag origin.
		/// </summary>
		private void AddAnnot(Annot annot)
		{
			Rectangle rect = new Rectangle();
			Point topleft = new Point(0.0, 0.0);
			SelectionHelper newsObj = new SelectionHelper(m_view, annot, rect, topleft, GetPageNum(m_start.X, m_start.Y), this);
			newsObj.GetRect(rect);
			Point new_point = newsObj.GetPos(rect);
			newsObj.m_topleft = new_point;
			m_selected_list.Add(newsObj);
			m_view.SelectedAnnots.Add(annot);
			RoutedEventArgs args = new RoutedEventArgs(PDFViewWPF.SelectedAnnotsChangedEvent);
			m_view.RaiseEvent(args);
		}

		/// <summary>
		/// Canvas-space bounding box of the outlines in the selection (true) or the clipboard
		/// (false); the list must not be empty.
		/// </summary>
		private Rectangle GetWPFRectUnion(bool selected)
		{
			List<SelectionHelper> selection = new List<SelectionHelper>();
			if (selected)
				selection = m_selected_list;
			else
				selection = m_clipboard;

			Rectangle rect = new Rectangle();
			
			double tLeft = (double)selection[0].m_rect.GetValue(Canvas.LeftProperty);
			double tTop = (double)selection[0].m_rect.GetValue(Canvas.TopProperty);
			// tBot collects the right edges (left + width) and tRight the bottom edges (top +
			// height), so the final width is tBot - tLeft and the height tRight - tTop.
			double tBot = selection[0].m_rect.Width + tLeft;
			double tRight = selection[0].m_rect.Height + tTop;
			for (int i = 0; i < selection.Count; ++i)
			{
				double newLeft = (double)selection[i].m_rect.GetValue(Canvas.LeftProperty);
				double newTop = (double)selection[i].m_rect.GetValue(Canvas.TopProperty);
				double newBot = selection[i].m_rect.Width + newLeft;
				double newRight = selection[i].m_rect.Height + newTop;
				if (newLeft < tLeft)
					tLeft = newLeft;
				if (newTop < tTop)
					tTop = newTop;
				if (newBot > tBot)
					tBot = newBot;
				if (newRight > tRight)
					tRight = newRight;
			}
			rect.SetValue(Canvas.LeftProperty, tLeft);
			rect.SetValue(Canvas.TopProperty, tTop);
			rect.Width = tBot - tLeft;
			rect.Height = tRight - tTop;
			return rect;
		}

		/// <summary>
		/// Page-space bounding box of the annotations in the selection (true) or the clipboard
		/// (false). Example: rects (10,10,50,40) and (30,5,80,20) give (10,5,80,40). The list must
		/// not be empty, since element 0 seeds the box.
		/// </summary>
		private unsafe Rect GetRectUnion(bool selected)
		{
			List<SelectionHelper> selection = new List<SelectionHelper>();
			if (selected)
				selection = m_selected_list;
			else
				selection = m_clipboard;

			Rect rect = new Rect();
			double left, top, right, bot;
			left = selection[0].m_selected.GetRect().mp_imp->x1;
			right = selection[0].m_selected.GetRect().mp_imp->x2;
			top = selection[0].m_selected.GetRect().mp_imp->y1;
			bot = selection[0].m_selected.GetRect().mp_imp->y2;
			for (int i = 0; i < selection.Count; ++i)
			{
				double newleft, newtop, newbot, newright;
				newleft = selection[i].m_selected.GetRect().mp_imp->x1;
				newright = selection[i].m_selected.GetRect().mp_imp->x2;
				newtop = selection[i].m_selected.GetRect().mp_imp->y1;
				newbot = selection[i].m_selected.GetRect().mp_imp->y2;
				if (newleft < left)
					left = newleft;
				if (newright > right)
					right = newright;
				if (newtop < top)
					top = newtop;
				if (newbot > bot)
					bot = newbot;
			}
			
			nortezo.PDF.Rect* r = rect.mp_imp;
			r->x1 = left; r->x2 = right; r->y1 = top; r->y2 = bot;
			
			return rect;
		}
		/// <summary>
		/// Both branches pass disposing on to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		if (disposing)
			{ try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		else
			{
				base.Dispose(disposing);
			}
		}

		public partial class SelectionHelper
		{
			/// <summary>
			/// Region hit by HitTest: the body, one of four edges, one of four corners, or nothing.
			/// </summary>
			public enum action
			{
				e_moving = 0,
				e_left = 1,
				e_right = 2,
				e_top = 3,
				e_bottom = 4,
				e_topleft = 5,
				e_topright = 6,
				e_bottomleft = 7,
				e_bottomright = 8,
				e_none = 9,
			}

			public Annot m_selected;
			/// <summary>
			/// Outline drawn on the view canvas; its Canvas.Left/Top and size hold the edited shape
			/// until release.
			/// </summary>
			public Rectangle m_rect;
			/// <summary>
			/// Canvas position of the outline when the drag started; a body drag offsets from it.
			/// </summary>
			public Point m_topleft;
			public AnnotEdit m_tool;
			/// <summary>
			/// Press point in screen coordinates, the origin of a drag.
			/// </summary>
			public Point m_start;
			public Point m_mouse;
			/// <summary>
			/// Page-space rectangle the outline is built from and that the annotation is resized to
			/// on release.
			/// </summary>
			public Rect m_page_rect;
			public bool m_dragging;
			/// <summary>
			/// Page used for every page/screen conversion done by this helper.
			/// </summary>
			public int m_page_num;
			public action m_action;
			public PDFViewWPF m_view;

			public SelectionHelper(PDFViewWPF view, Annot a, Rectangle r, Point p, int page_num, AnnotEdit t)
			{
				m_view = view;
				m_selected = a;
				m_rect = r;
				m_topleft = p; 
				m_page_num = page_num; 
				m_tool = t;
				m_dragging = false; 
				m_action = action.e_none;
				// Starts as the annotation's current page rect, so GetRect draws the outline over
				// it.
				m_page_rect = a.GetRect();
			}

			public void OnLMouseDown(int x, int y)
			{
				double dx = (double)x;
				double dy = (double)y;
				Point p = new Point((double)dx, (double)dy);
				m_start = p;
				action hit = HitTest(dx, dy);
				m_action = hit; 
				// A hit on an edge or corner resizes, but the listed text and markup types refuse
				// it and get e_none, which lets the tool's scan move on to the next helper.
				if (hit != action.e_moving) 
				{
					// these annotation types cannot be resized
					switch (m_selected.GetType()) 
					{
					case Annot.Type.e_Text:
					case Annot.Type.e_Highlight:
					case Annot.Type.e_Underline:
					case Annot.Type.e_Squiggly:
					case Annot.Type.e_StrikeOut:
					case Annot.Type.e_Caret:
					case Annot.Type.e_Sound:
						m_action = action.e_none; 
						break;
					case Annot.Type.e_Link:
					case Annot.Type.e_FreeText:
					case Annot.Type.e_Line:
					case Annot.Type.e_Square:
					case Annot.Type.e_Circle:
					case Annot.Type.e_Polygon:
					case Annot.Type.e_Polyline:
					case Annot.Type.e_Stamp:
					case Annot.Type.e_Ink:
					case Annot.Type.e_Popup:
					case Annot.Type.e_FileAttachment:
					default:
						m_dragging = true;
						break;
					}
				}
				else
				{
					// text markup annotations cannot be moved
					switch (m_selected.GetType())
					{
					case Annot.Type.e_Highlight:
					case Annot.Type.e_Underline:
					case Annot.Type.e_Squiggly:
					case Annot.Type.e_StrikeOut:
						m_action = action.e_none;
						break;
					default:
						m_dragging = true;
						break;
					}
				}
			}

			public void OnLMouseUp(int x, int y)
			{
				// Applies the final mouse position before the outlines are read back.
				OnMouseMove(x, y);
				m_view.GetDoc().Lock();
				// Commits every selected helper, not only this one, since a body drag moves all of
				// them together.
				for (int i = 0; i < m_tool.m_selected_list.Count; ++i)
				{
					Rect rect = m_tool.m_selected_list[i].m_selected.GetRect();
					double left = (double)m_tool.m_selected_list[i].m_rect.GetValue(Canvas.LeftProperty);
					double top = (double)m_tool.m_selected_list[i].m_rect.GetValue(Canvas.TopProperty);
					Point new_point = new Point(left, top);
					m_tool.m_selected_list[i].m_topleft = new_point;
					m_view.ConvWPFCanvasPtToScreenPt(ref left, ref top);
					Page.Rotate rotation = m_view.GetRotation();
					double topScreenCoord, bottomScreenCoord, leftScreenCoord, rightScreenCoord;
					// Chooses which outline corners become the page rect's corners for each view
					// rotation; with no rotation, (left, top + height) is converted as one corner
					// and (left + width, top) as the other.
					if (rotation == Page.Rotate.e_90)
					{
						leftScreenCoord = left;
						topScreenCoord = top;
						rightScreenCoord = m_tool.m_selected_list[i].m_rect.Width + left;
						bottomScreenCoord = m_tool.m_selected_list[i].m_rect.Height + top;
					}
					else if (rotation == Page.Rotate.e_180)
					{
						rightScreenCoord = left;
						topScreenCoord = top;
						leftScreenCoord = m_tool.m_selected_list[i].m_rect.Width + left;
						bottomScreenCoord = m_tool.m_selected_list[i].m_rect.Height + top;
					}
					else if (rotation == Page.Rotate.e_270)
					{
						rightScreenCoord = left;
						bottomScreenCoord = top;
						leftScreenCoord = m_tool.m_selected_list[i].m_rect.Width + left;
						topScreenCoord = m_tool.m_selected_list[i].m_rect.Height + top;
					}
					else
					{
						leftScreenCoord = left;
						rightScreenCoord = m_tool.m_selected_list[i].m_rect.Width + left;
						topScreenCoord = m_tool.m_selected_list[i].m_rect.Height + top;
						bottomScreenCoord = top;
					}
					// Converts with this helper's m_page_num for every entry in the list.
					m_view.ConvScreenPtToPagePt(ref leftScreenCoord, ref topScreenCoord, m_page_num);
					m_view.ConvScreenPtToPagePt(ref rightScreenCoord, ref bottomScreenCoord, m_page_num);
					m_page_rect.Set(leftScreenCoord, topScreenCoord, rightScreenCoord, bottomScreenCoord);
					// Update runs on both sides of Resize, once with the old rect and once with
					// the new one.
					m_view.Update(m_tool.m_selected_list[i].m_selected, m_page_num);
					m_tool.m_selected_list[i].m_selected.Resize(m_page_rect);
					m_view.Update(m_tool.m_selected_list[i].m_selected, m_page_num);
					// Text, Stamp, FileAttachment and Sound annotations keep their existing
					// appearance; other types are regenerated to fit the new rect.
					switch (m_tool.m_selected_list[i].m_selected.GetType())
					{
						case Annot.Type.e_Text:
						case Annot.Type.e_Stamp:
						case Annot.Type.e_FileAttachment:
						case Annot.Type.e_Sound:
							break;
						default:
							m_tool.m_selected_list[i].m_selected.RefreshAppearance();
							break;
					}
					
					// Finds the popup canvas showing this annotation and moves it only if it is
					// visible; the break stops at the first match.
					foreach (KeyValuePair<Canvas, PopupHelper> entry in m_view.AllAnnots)
					{
						if (entry.Value.m_annot == m_tool.m_selected_list[i].m_selected)
						{
							if (entry.Key.Visibility == Visibility.Visible)//popup is visible
							{
								m_tool.UpdateCurrentPopupCanvas(entry.Key,(double)entry.Key.GetValue(Canvas.LeftProperty),(double)entry.Key.GetValue(Canvas.TopProperty),entry.Key.Width, entry.Key.Height);
							}
							break;
						}
					}
				}
				m_view.GetDoc().Unlock();
				m_dragging = false;
			}


			/// <summary>
			/// Only acts while a drag started in OnLMouseDown is active.
			/// </summary>
			public void OnMouseMove(int x, int y)
			{
				if (m_dragging)
				{
					if (m_action == action.e_moving)
					{
						// A body drag moves every selected helper; m_current is set to each index
						// in turn because Dragging uses it to pick the handle canvas, so it ends
						// at the last index.
						for (int i = 0; i < m_tool.m_selected_list.Count; ++i)
						{
							m_tool.m_current = i;
							m_tool.m_selected_list[i].m_action = action.e_moving;
							Point dragPt = new Point((double)x, (double)y);
							m_tool.m_selected_list[i].m_mouse = dragPt;
							m_tool.m_selected_list[i].Dragging();
						}
					}
					else
					{
						Point newMouse = new Point((double)x, (double)y);
						m_mouse = newMouse;
						Dragging();
					}
				}
			}

			public void OnSize()
			{
				// In single-page and facing modes, a selection with any annotation off the current
				// page is dropped as a whole.
				if (m_view.GetPagePresentationMode() == PDFViewWPF.PagePresentationMode.e_single_page ||
					m_view.GetPagePresentationMode() == PDFViewWPF.PagePresentationMode.e_facing ||
					m_view.GetPagePresentationMode() == PDFViewWPF.PagePresentationMode.e_facing_cover)
				{
					for (int i = 0; i < m_tool.m_selected_list.Count; ++i)
					{
						if (m_tool.m_selected_list[i].m_page_num != m_view.GetCurrentPage())
						{
							m_tool.DeselectAllAnnots();
							return;
						}
					}
				}
				int j;
				// Rebuilds each outline from its annotation's page rect, using this helper's
				// m_page_rect and m_page_num as scratch for every entry; GetRect finds the outline
				// already on the canvas, so only the handles at index j are moved explicitly.
				for (j = 0; j < m_tool.m_selected_list.Count; ++j)
				{
					m_page_rect = m_tool.m_selected_list[j].m_selected.GetRect(); 
					GetRect(m_tool.m_selected_list[j].m_rect); 
					double left = (double)m_tool.m_selected_list[j].m_rect.GetValue(Canvas.LeftProperty);
					double top = (double)m_tool.m_selected_list[j].m_rect.GetValue(Canvas.TopProperty);
					Point new_point = new Point(left, top);
					m_tool.m_selected_list[j].m_topleft = new_point;
					UpdateControlPointLocations(m_tool.m_controlptr_list[j], left, top, m_tool.m_selected_list[j].m_rect.Width, m_tool.m_selected_list[j].m_rect.Height); 
				}
			}

			/// <summary>
			/// True for any region other than e_none, including the body.
			/// </summary>
			public bool InRect(int x, int y)
			{
				return HitTest(x, y) == action.e_none ? false : true;
			}

			/// <summary>
			/// Converts the outline's canvas box to screen points so its edges can be compared with
			/// the screen mouse position.
			/// </summary>
			public void Dragging()
			{
				double left = (double)m_rect.GetValue(Canvas.LeftProperty);
				double top = (double)m_rect.GetValue(Canvas.TopProperty);
				double width = m_rect.Width;
				double height = m_rect.Height;
				double right = width + left;
				double bot = height + top;
				m_view.ConvWPFCanvasPtToScreenPt(ref left, ref top);
				m_view.ConvWPFCanvasPtToScreenPt(ref right, ref bot);
				switch (m_action)
				{
					// Moves by the mouse offset since the press. Example: m_topleft.X 100, press
					// at 250, mouse at 270 gives a new canvas left of 120.
					case action.e_moving:
						double newX = m_mouse.X + m_topleft.X;
						double newY = m_mouse.Y + m_topleft.Y;
						m_rect.SetValue(Canvas.LeftProperty, newX - m_start.X);
						m_rect.SetValue(Canvas.TopProperty, newY - m_start.Y);
						UpdateControlPointLocations(m_tool.m_controlptr_list[m_tool.m_current], newX - m_start.X, newY - m_start.Y, m_rect.Width, m_rect.Height);
						break;
					// Edge and corner drags keep the opposite side fixed and take the size from
					// its distance to the mouse. Example for e_right: left 100, mouse 180 gives
					// width 80. SetRect ignores a result that leaves the page.
					case action.e_left:
						m_view.Cursor = Cursors.SizeWE;
						Point left_end = new Point((double)m_mouse.X, top);
						double left_w = Math.Abs((right - m_mouse.X));
						SetRect(left_end, left_w, m_rect.ActualHeight);
						break;
					case action.e_right:
						m_view.Cursor = Cursors.SizeWE;
						Point right_end = new Point(left, top);
						double right_w = Math.Abs((left - m_mouse.X));
						SetRect(right_end, right_w, m_rect.ActualHeight);
						break;
					case action.e_top:
						m_view.Cursor = Cursors.SizeNS;
						Point top_end = new Point(left, (double)m_mouse.Y);
						double top_h = Math.Abs((bot - m_mouse.Y));
						SetRect(top_end, m_rect.ActualWidth, top_h);
						break;
					case action.e_bottom:
						m_view.Cursor = Cursors.SizeNS;
						Point bot_end = new Point(left, top);
						double bot_h = Math.Abs((top - m_mouse.Y));
						SetRect(bot_end, m_rect.ActualWidth, bot_h);
						break;
					case action.e_topleft:
						m_view.Cursor = Cursors.SizeNWSE;
						Point topleft_end = new Point((double)m_mouse.X, (double)m_mouse.Y);
						double topleft_h = Math.Abs((bot - m_mouse.Y));
						double topleft_w = Math.Abs(right - m_mouse.X);
						SetRect(topleft_end, topleft_w, topleft_h);
						break;
					case action.e_topright:
						m_view.Cursor = Cursors.SizeNESW;
						Point topright_end = new Point(left, (double)m_mouse.Y);
						double topright_h = Math.Abs((bot - m_mouse.Y));
						double topright_w = Math.Abs((left - m_mouse.X));
						SetRect(topright_end, topright_w, topright_h);
						break;
					case action.e_bottomleft:
						m_view.Cursor = Cursors.SizeNESW;
						Point botleft_end = new Point((double)m_mouse.X, top);
						double botleft_h = Math.Abs((top - m_mouse.Y));
						double botleft_w = Math.Abs(right - m_mouse.X);
						SetRect(botleft_end, botleft_w, botleft_h);
						break;
					case action.e_bottomright:
						m_view.Cursor = Cursors.SizeNWSE;
						Point botright_end = new Point(left, top);
						double botright_h = Math.Abs((top - m_mouse.Y));
						double botright_w = Math.Abs((left - m_mouse.X));
						SetRect(botright_end, botright_w, botright_h);
						break;
				}
				// The outline and the current handle canvas are passed to CheckMovingBoundary with
				// the page under the press point.
				m_tool.CheckMovingBoundary(m_rect, m_tool.GetPageNum(m_start.X, m_start.Y), true);
				m_tool.CheckMovingBoundary(m_tool.m_controlptr_list[m_tool.m_current], m_tool.GetPageNum(m_start.X, m_start.Y), false);
			}
			
			/// <summary>
			/// Builds the outline from m_page_rect: converts its corners page to screen to canvas
			/// and sizes it as zoom times the page size, swapping width and height at 90 and 270
			/// degrees. Example: zoom 2 and a 100x50 rect at 90 degrees gives an outline 100 wide
			/// and 200 high.
			/// </summary>
			public unsafe void GetRect(Rectangle rectangle)
			{				
				double p1x, p1y;
				nortezo.PDF.Rect* b = m_page_rect.mp_imp;
				p1x = b->x1;
				p1y = b->y1;
				double p2x = b->x2;
				double p2y = b->y2;
				m_view.ConvPagePtToScreenPt(ref p1x, ref p1y, m_page_num);
				m_view.ConvPagePtToScreenPt(ref p2x, ref p2y, m_page_num);
				double rectX, rectY;
				Page.Rotate rotation = m_view.GetRotation();
				if (rotation == Page.Rotate.e_90)
				{
					m_view.ConvScreenPtToWPFCanvasPt(ref p1x, ref p1y);
					rectX = p1x;
					rectY = p1y;
					rectangle.Width = m_view.GetZoom() * m_page_rect.Height();
					rectangle.Height = m_view.GetZoom() * m_page_rect.Width();
				}
				else if (rotation == Page.Rotate.e_270)
				{
					m_view.ConvScreenPtToWPFCanvasPt(ref p2x, ref p2y);
					rectX=p2x;
					rectY=p2y;
					rectangle.Width = m_view.GetZoom() * m_page_rect.Height();
					rectangle.Height = m_view.GetZoom() * m_page_rect.Width();
				}
				else
				{
					m_view.ConvScreenPtToWPFCanvasPt(ref p1x, ref p1y);
					m_view.ConvScreenPtToWPFCanvasPt(ref p2x, ref p2y);				
					rectX = Math.Min(p1x, p2x);
					rectY = Math.Min(p1y, p2y);
					rectangle.Width = m_view.GetZoom() * m_page_rect.Width();
					rectangle.Height = m_view.GetZoom() * m_page_rect.Height();
				}

				Point topleft = new Point(rectX, rectY);
				
				CreateWPFRect(rectangle, m_page_rect, topleft);
				// Only the first call adds the outline and creates its handle canvas; later calls
				// just reposition and resize.
				if (false == m_view.GetCanvas().Children.Contains(rectangle)) 
				{ 
					m_view.GetCanvas().Children.Add(rectangle);
					AttachControlPoints(topleft.X, topleft.Y, rectangle.Width, rectangle.Height);
				}
			}

			public Point GetPos(Rectangle rectangle) 
			{ 
				// Reads back the Canvas.Left/Top values set by CreateWPFRect.
				Point topleft = new Point((double)rectangle.GetValue(Canvas.LeftProperty), (double)rectangle.GetValue(Canvas.TopProperty));
				return topleft; 
			}
			
			public void CreateWPFRect(Rectangle rect, Rect box, Point topleft)
			{
				rect.Fill = Brushes.Transparent;
				rect.Stroke = Brushes.Blue;
				rect.StrokeThickness = 2;
				rect.SetValue(Canvas.LeftProperty, topleft.X);
				rect.SetValue(Canvas.TopProperty, topleft.Y);
			}
			
			/// <summary>
			/// topleft is a screen point. The page crop box is converted to canvas space, taking
			/// min and max so any rotation works, and a box that would leave it is rejected, so the
			/// outline keeps its last valid shape.
			/// </summary>
			public unsafe void SetRect(Point topleft, double w, double h)
			{
				double leftcanvas, topcanvas;
				nortezo.PDF.Rect* b = m_view.GetDoc().GetPage(m_page_num).GetCropBox().mp_imp;
				double p1x, p1y;
				p1x = b->x1;
				p1y = b->y2;
				double p2x = b->x2;
				double p2y = b->y1;
				m_view.ConvPagePtToScreenPt(ref p1x, ref p1y, m_page_num);
				m_view.ConvPagePtToScreenPt(ref p2x, ref p2y, m_page_num);
				double maxx = Math.Max(p1x, p2x);
				double maxy = Math.Max(p2y, p1y);
				double minx = Math.Min(p1x, p2x);
				double miny = Math.Min(p1y, p2y);

				m_view.ConvScreenPtToWPFCanvasPt(ref maxx, ref maxy);
				m_view.ConvScreenPtToWPFCanvasPt(ref minx, ref miny);

				leftcanvas = topleft.X;
				topcanvas = topleft.Y;
				m_view.ConvScreenPtToWPFCanvasPt(ref leftcanvas, ref topcanvas);
				if (leftcanvas + w > maxx || leftcanvas < minx || topcanvas < miny || topcanvas + h > maxy) return;
				m_rect.SetValue(Canvas.LeftProperty, leftcanvas);
				m_rect.SetValue(Canvas.TopProperty, topcanvas);
				m_rect.Width = w;
				m_rect.Height = h;
				// Moves the handle canvas at m_current, so m_current must index this helper's
				// handles.
				UpdateControlPointLocations(m_tool.m_controlptr_list[m_tool.m_current], leftcanvas, topcanvas, w, h);
			}
			
			public void Delete(Page p, int pagenum)
			{
				// Removes this annotation's popup canvas from the view canvas and from AllAnnots;
				// the break right after Remove ends the enumeration, since a dictionary may not be
				// enumerated further once changed.
				foreach (KeyValuePair<Canvas, PopupHelper> entry in m_view.AllAnnots)
				{
					if (entry.Value.m_annot == m_selected)
					{
						m_view.GetCanvas().Children.Remove(entry.Key);
						m_view.AllAnnots.Remove(entry.Key);
						break;
					}
				}
				p.AnnotRemove(this.m_selected);
				m_view.Update(this.m_selected, pagenum);
			}
			
			/// <summary>
			/// The handle canvas is 3 units larger on every side, so the 6x6 handles sit centred on
			/// the outline. Example: outline at (100,50), 80x40, gives a canvas at (97,47), 86x46.
			/// It is appended to m_controlptr_list to match the helper's index.
			/// </summary>
			public void AttachControlPoints(double x, double y, double width, double height)
			{
				Canvas c = new Canvas();
				m_view.GetCanvas().Children.Add(c);
				c.SetValue(Canvas.LeftProperty, x - 3);
				c.SetValue(Canvas.TopProperty, y - 3);
				c.Width = width + 6;
				c.Height = height + 6;
				AttachControlPointsHelper(c);
				
				m_tool.m_controlptr_list.Add(c);
			}
			
			/// <summary>
			/// Rebuilds the handles from scratch instead of moving them, after resizing the canvas
			/// with the same 3-unit margin.
			/// </summary>
			public void UpdateControlPointLocations(Canvas c, double x, double y, double width, double height)
			{
				c.Children.Clear();
				c.SetValue(Canvas.LeftProperty, x - 3);
				c.SetValue(Canvas.TopProperty, y - 3);
				c.Width = width + 6;
				c.Height = height + 6;
				AttachControlPointsHelper(c);
			}
						
			/// <summary>
			/// Places eight 6x6 handles: indices 0-2 along the top (left, middle, right), 3-5 along
			/// the bottom, 6-7 at mid-height on the left and right. Example: a canvas 86 wide gives
			/// middleX 40 and rightX 80.
			/// </summary>
			public void AttachControlPointsHelper(Canvas c)
			{
				List<Rectangle> ptr_array = new List<Rectangle>();
				double width = c.Width;
				double height = c.Height;
				double middleX = c.Width * 0.5 - 3;
				double rightX = c.Width - 6;
				double middleY = c.Height * 0.5 - 3;
				double bottomY = c.Height - 6;
				for (int i = 0; i < 8; ++i)
				{
					Rectangle rect = new Rectangle();
					c.Children.Add(rect);
					rect.Stroke = Brushes.Blue;
					rect.StrokeThickness = 1;
					rect.Fill = Brushes.Blue;
					rect.Width = 6;
					rect.Height = 6;
					if (i == 0)
					{
						rect.SetValue(Canvas.LeftProperty, 0.0);
						rect.SetValue(Canvas.TopProperty, 0.0);
					}
					else if (i == 1)
					{
						rect.SetValue(Canvas.LeftProperty, middleX);
						rect.SetValue(Canvas.TopProperty, 0.0);
					}
					else if (i == 2)
					{
						rect.SetValue(Canvas.LeftProperty, rightX);
						rect.SetValue(Canvas.TopProperty, 0.0);
					}
					else if(i==3)
					{
						rect.SetValue(Canvas.LeftProperty, 0.0);
						rect.SetValue(Canvas.TopProperty, bottomY);
					}
					else if(i==4)
					{
						rect.SetValue(Canvas.LeftProperty, middleX);
						rect.SetValue(Canvas.TopProperty, bottomY);
					}
					else if(i==5)
					{
						rect.SetValue(Canvas.LeftProperty, rightX);
						rect.SetValue(Canvas.TopProperty, bottomY);
					}
					else if(i==6)
					{
						rect.SetValue(Canvas.LeftProperty, 0.0);
						rect.SetValue(Canvas.TopProperty, middleY);
					}
					else if(i==7)
					{
						rect.SetValue(Canvas.LeftProperty, rightX);
						rect.SetValue(Canvas.TopProperty, middleY);
					}
					ptr_array.Add(rect);
				}
			}
		}
	}
}
