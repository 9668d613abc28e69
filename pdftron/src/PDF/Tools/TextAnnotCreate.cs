/*
 * Places a sticky-note text annotation where the user clicks: on left-button release it builds a
 * small yellow comment icon and an attached popup on the page under the pointer, adds both under
 * the document lock, raises AnnotationAddedEvent and switches the view back to pan mode.
 */
using System.Windows.Controls;
using System.Windows.Input;

using pdftron;
using pdftron.PDF;
using pdftron.PDF.Annots;
using pdftron.SDF;

namespace pdftron.PDF.Tools
{
    public class TextAnnotCreate : Tool
    {
        public TextAnnotCreate(PDFViewWPF impl)
            : base(impl)
        {
            try
            {
                m_view.Cursor = System.Windows.Input.Cursors.Arrow;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_text_annot_create;
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
            // The document is locked before the page lookup, and each exit path below unlocks it.
            m_view.GetDoc().Lock();

            double x1 = x;
            double y1 = y;
            
            int page_num = m_view.GetPageNumberFromScreenPt((double)x1, y1);
            if (page_num < 1)
            {
                m_view.GetDoc().Unlock();
                return;
            }

            if (page_num > 0)
            {
                Text annot_obj;

                double pdf_x = x1;
                double pdf_y = y1;
                m_view.ConvScreenPtToPagePt(ref pdf_x, ref pdf_y, page_num);
                // The icon is a 20 by 20 box whose lower-left is the click's page point; the popup
                // runs from the icon's far corner to (x+170, y+130): a click at page point (100,
                // 200) gives an icon of (100, 200)-(120, 220) and a popup of (120, 220)-(270,
                // 330).
                double pdf_y2 = pdf_y + 20;
                double pdf_x2 = pdf_x + 20;
                Rect text_annot_rect = new Rect(pdf_x, pdf_y, pdf_x2, pdf_y2);
                annot_obj = Text.Create((SDF.SDFDoc)m_view.GetDoc(), text_annot_rect);
                Popup popup_annot_obj;
                popup_annot_obj = Popup.Create((SDF.SDFDoc)m_view.GetDoc(), new Rect(pdf_x2, pdf_y2, pdf_x + 170, pdf_y + 130));
                popup_annot_obj.SetParent(annot_obj);
                annot_obj.SetPopup(popup_annot_obj);
                annot_obj.SetIcon(Text.Icon.e_Comment);
                ColorPt boxcolor = new ColorPt();
                // RGB (1, 1, 0), which is yellow.
                boxcolor.Set(1, 1, 0);
                annot_obj.SetColor(boxcolor);
                Page page = m_view.GetDoc().GetPage(page_num);
                // Both annotations are added only when the page number is within the view's page
                // count, but the event below is raised either way.
                if (page_num <= m_view.GetPageCount())
                {
                    page.AnnotPushBack(annot_obj);
                    page.AnnotPushBack(popup_annot_obj);
                    annot_obj.RefreshAppearance();
                    CreatePopupCanvas(annot_obj, popup_annot_obj.GetRect(), GetPageNum(m_start.X,m_start.Y));
                    m_view.Update(annot_obj, page_num);
                    m_view.LastAddedMarkup = new Annot(annot_obj);
                    // Switching to pan ends the tool after one note, so the next click pans
                    // instead of adding another.
                    m_view.SetToolMode(PDFViewWPF.ToolMode.e_pan);
                    m_dragging = false;
                }

                System.Windows.RoutedEventArgs args = new System.Windows.RoutedEventArgs(PDFViewWPF.AnnotationAddedEvent);
                m_view.RaiseEvent(args);

                m_view.GetDoc().Unlock();
            }
            else
            {
                m_view.GetDoc().Unlock();
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
