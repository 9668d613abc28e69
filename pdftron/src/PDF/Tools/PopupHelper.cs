/*
 * Holds an Annot together with the integer page value given to the constructor, in public fields
 * that callers may reassign.
 */
using pdftron.Common;
using pdftron.Filters;
using pdftron.PDF;
using System.Windows;
using System.Windows.Controls;

namespace pdftron.PDF.Tools
{
    public class PopupHelper
    {
        public Annot m_annot;
        public int m_pagenum;

        public PopupHelper(Annot a, int page)
        {
            m_annot = a;
            m_pagenum = page;
        }
    }
}
