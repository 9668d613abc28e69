using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using pdftron.Common;

namespace pdftron.PDF
{
	/// <summary>
	/// An interactive control that supports viewing and interacting with PDF documents.
	/// </summary>
    public partial class PDFView : Control
    {
		internal ToolMode _tool_mode;
		internal bool _dragging = false;

		/// <summary>
		/// Native view implementation, created lazily by GetImpl on first use. A null value means
		/// it has not been initialized yet.
		/// </summary>
		internal unsafe nortezo.PDF.PDFView* mp_imp = null;
		internal unsafe DrawTimer* mp_draw_timer = null;

		//-- followings are to alive during the lifetime of PDFView
		internal PDFDoc mp_keep_alive1 = null;
		internal object mp_keep_alive2 = null;

        internal int _scroll_pix_inc = 0;
        internal int _width = 0;
        internal int _height = 0;
        internal int _stride = 0;

        internal int _ms_cur_x = 0;
        internal int _ms_cur_y = 0;
        internal int _ms_start_x = 0;
        internal int _ms_start_y = 0;
        internal ToolMode tm;

        internal unsafe CurrPageCallbackData* _currpage_proc_data = null;
        internal unsafe PDFViewCtrlErrorCallbackData* _error_proc_data = null;
        internal bool disposed;
		#region Description of PDFDoc-specific view modes and tools

		/// <summary>
		/// An enumeration representing current interaction mode in a PDFView control.
		/// </summary>
        public enum ToolMode
		{
			/// <summary>
			/// Any mode that is not one of the predefined mode (use to setup custom tools, advanced mode only).
			/// </summary>
			e_custom,
			/// <summary>
			/// Drag mode, navigate through view by dragging with mouse.
			/// </summary>
			e_pan,
			/// <summary>
			/// Text selection advanced mode: Rectangular selection.
			/// </summary>
			e_text_rect_select,
			/// <summary>
			/// Text selection advanced mode: Structural selection.
			/// </summary>
			e_text_struct_select,
		};

		/// <summary>
		/// An enumeration representing page layout setting (how pages will be positioned 
		/// with relationship to one another in a PDFView control).
		/// </summary>
        public enum PagePresentationMode
		{
			/// <summary>
			/// Displays one page at a time.
			/// </summary>
			e_single_page = 1,

			/// <summary>
			/// Arranges pages in a continuous, one-column layout that can scroll as 
			/// indefinitely as needed. (That is, the document does not explicitly 
			/// break between one page and the next.) The first page will be displayed 
			/// on top, followed beneath by the next page, and so on.
			/// </summary>
			e_single_continuous = 2,

			/// <summary>
			/// Arranges pages in two columns. The first page will be displayed in the 
			/// first column right of center, the second page in the second column left of center, and so on.
			/// </summary>
			e_facing = 3,

			/// <summary>
			/// Arranges pages in a continuous, two-column layout that can scroll as 
			/// indefinitely as needed. (That is, the document does not explicitly 
			/// break between one page and the next.) The first page will be displayed 
			/// in the first column right of center, the second page in the second 
			/// column left of center, and succeeding paired pages beneath.
			/// </summary>
			e_facing_continuous = 4,

			/// <summary>
			/// Arranges pages in two columns, with the first page displayed alone in 
			/// the first column right of center. The second page will be displayed in 
			/// the second column left of center, and so on.
			/// </summary>
			e_facing_cover = 5,

			/// <summary>
			/// Arranges pages in a continuous, two-column layout that can scroll as 
			/// indefinitely as needed, with the first page displayed alone in the 
			/// first column right of center and succeeding paired pages beneath.
			/// </summary>
			e_facing_continuous_cover = 6
		};

		/// <summary>
		/// An enumeration representing page zoom settings 
		/// (how PDF pages are zoomed/resized within a PDFView control).
		/// </summary>
        public enum PageViewMode
		{
			/// <summary>
			/// Fit a full page to the PDFView control window.
			/// </summary>
			e_fit_page,

			/// <summary>
			/// Fit the page incrementaly (one page at a time) to the width of the PDFView control window.
			/// </summary>
			e_fit_width,

			/// <summary>
			/// Fit the page incrementaly (one page at a time) to the height of the PDFView control window.
			/// </summary>
			e_fit_height,

			/// <summary>
			/// Pages are zoomed using the current zoom factor. Default zoom factor is 1.
			/// </summary>
			e_zoom
		};

		/// <summary>
		/// An enumeration representing selection mode settings 
		/// (how text is selected within a PDFView control) when performing advanced text selection.
		/// </summary>
		public enum TextSelectionMode
		{

			/// <summary>
			/// Structural (flow based) selection. Selects a range of text at a time, while 
			/// preserving the original structure.
			/// </summary>
			e_structural,

			/// <summary>
			/// Rectangular selection. Selects only the text that is within user defined 
			/// rectangle (i.e. anything that crosses the rectangle boundaries).
			/// </summary>
			e_rectangular
		};

		#endregion

		//+++++++++++++++++++++++++++++++++++++++++++++++
		// PDFView API methods
		//+++++++++++++++++++++++++++++++++++++++++++++++

		
		/// <summary>
		/// Public contructor
		/// </summary>
        public unsafe PDFView()
        {
            mp_imp = null;
			mp_draw_timer = null;
			mp_keep_alive1 = null;
			mp_keep_alive2 = null;

            // A new control starts in pan mode with no drag in progress.
            _tool_mode = ToolMode.e_pan;
			_dragging = false;

            _width = 0;
            _height = 0;
            _stride = 0;
            _scroll_pix_inc = 0;

            _currpage_proc_data = null;
            _error_proc_data = null;
        }

		/// <summary>
		/// Gets the current PDF document associated with this PDFView control.
		/// Normally the document is set using PDFView.SetDoc() method.
		/// </summary>
		/// <returns>The associated PDF document.</returns>
		public PDFDoc GetDoc()
		{
			return mp_keep_alive1;
		}

		/// <summary>
		/// Close all PDF resources, file descriptos allocated within the PDFView. It is not 
		/// required to call PDFView.Close() since this is called automatically by the Garbage Collector.
		/// </summary>
        public void Close()
        {
			// Keeps the control and the objects it pins reachable until the native close has run.
			// Otherwise the garbage collector could finalize them midway through Close.
			GC.KeepAlive(this);
			GC.KeepAlive(mp_keep_alive1);
            GC.KeepAlive(mp_keep_alive2);
            Close(true);
            // Close has already released the native resources, so finalization is suppressed to
            // avoid a second release.
            GC.SuppressFinalize(this);	
        }

		/// <summary>
		/// Gets the device to canvas transformation matrix (the transformation that maps
		/// PDF points to screen pixels for the current page in PDFView control).
		/// </summary>
		/// <returns>Device to canvase transformation matrix.</returns>
		public Matrix GetDeviceTransform()
        {
			return GetDeviceTransform(-1);
        }

		/// <summary>
		/// Returns false until a draw timer exists, which means that before the first render it
		/// never reports the control as finished.
		/// </summary>
		public bool IsFinishedRendering()
		{
			unsafe {
				if (mp_draw_timer == null) {
					return false;
				}

				return mp_draw_timer->m_done;
			}
		}

		/// <summary>
		/// Sets the current PDFView control tool mode.
		/// </summary>
		/// <param name="mode">New tool mode.</param>
        public void SetToolMode(ToolMode mode)
        {
			// A selection is cleared only when leaving one of the text selection tools for
			// e_custom. Switching to any other tool keeps the current selection.
			if (_tool_mode == ToolMode.e_text_rect_select ||
				_tool_mode == ToolMode.e_text_struct_select)
			{
				if (mode == ToolMode.e_custom)
					ClearSelection();
			}

			this._tool_mode = mode;
        }

		/// <summary>
		/// Gets the current PDFView control tool mode.
		/// </summary>
		/// <returns>The current tool mode.</returns>
        public ToolMode GetToolMode()
        {
			return _tool_mode;
        }

        /// <summary>
        /// A class that represents a selection
        /// </summary>
        public partial class Selection
        {
            internal unsafe nortezo.PDF.PDFView.Selection* mp_imp = null;
            internal object mp_keep_alive = null;

			/// <exclude />
            public void __dtor()
            {
                // Finalization is suppressed before Dispose(false) runs, so the finalizer cannot
                // release the same native selection a second time.
                GC.SuppressFinalize(this);
                Dispose(false);
            }
        }

		#region Overrides defined in Control class
		/// <summary>
		/// Overrides Control.OnBackColorChanged().
		/// </summary>
		/// <param name="e">Event arguments.</param>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            Color c = this.BackColor;
            // Passes the new BackColor on to the native view so the area around the pages follows
            // the control's colour.
            SetBackgroundColor(c);
        }
		/// <summary>
		/// Overrides Control.OnForeColorChanged().
		/// </summary>
		/// <param name="e">Event arguments.</param>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Color c = this.ForeColor;
            // ForeColor is reused as the default page colour, not as a text colour.
            SetDefaultPageColor(c);
        }
		/// <summary>
		/// Overrides Control.OnPaintBackground() and supresses its effect.
		/// </summary>
		/// <param name="e">Event arguments.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Left empty on purpose so Windows Forms does not erase the background before each
            // paint. The rendered page covers the whole client area, and erasing first would make
            // it flicker.
            return;
        }
        #endregion

		#region Internal 

        /// <summary>
        /// Every native call should go through here rather than reading mp_imp directly, because
        /// mp_imp stays null until ImplInit has run.
        /// </summary>
        internal unsafe nortezo.PDF.PDFView* GetImpl()
        {
            if (mp_imp == null)
            {
                ImplInit();
            }

            return mp_imp;
        }

        /// <summary>
        /// Draws the selection rectangle in XOR mode, so drawing the same rectangle a second time
        /// on the same device context restores the pixels underneath. The rubber band can therefore
        /// be erased without a repaint.
        /// </summary>
        internal unsafe void DrawXORRectangle(void* hdc, int x1, int y1, int x2, int y2)
        {
			// Dashed pen, one pixel wide. Every GDI object selected into the device context below
			// is selected back out before the pen is deleted.
			HPEN__* pen = Module.CreatePen(2 /* PS_DASH */, 1 /* width */, 0x0007);
            void* oldPen;
      
            // The previous raster operation is kept so it can be restored once the rectangle is
            // drawn. Leaving XOR active would corrupt later drawing on this device context.
            int old = Module.SetROP2((HDC__*)hdc, 7 /* R2_XORPEN */);
            oldPen = (void*)Module.SelectObject((HDC__*)hdc, (void*)pen);
            // Stock object 5 is selected so that Rectangle draws only an outline over the page.
            // The brush it replaces is kept and restored afterwards.
            void* stockObject = (void*)Module.SelectObject((HDC__*)hdc, Module.GetStockObject(5));

            Module.Rectangle((HDC__*)hdc, x1, y1, x2, y2);

            // The state is restored before the pen is deleted. A pen that is still selected into a
            // device context must not be deleted.
            Module.SetROP2((HDC__*)hdc, old);
            Module.SelectObject((HDC__*)hdc, stockObject);
            Module.SelectObject((HDC__*)hdc, (void*)oldPen);
            Module.DeleteObject(pen);
        }
		#endregion

        /// <exclude />
        public void __dtor()
        {
            // Finalization is suppressed first, so Dispose(false) is the only path that releases
            // the native view here.
            GC.SuppressFinalize(this);
            Dispose(false);
        }
    }
}
