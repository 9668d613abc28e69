/*
 * Declares two delegate types in the pdftron.PDF namespace, both taking no arguments and returning
 * nothing.
 */
using System.Windows;
using pdftron.Common;
using pdftron.SDF;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Automation.Peers;
using System.Windows.Automation;
using System.Windows.Interop;

#region DalveNor WPF

namespace pdftron.PDF
{
    // Delegates
    public delegate void PDFViewWPFDrawDelegate();
    /// <summary>
    /// Has the same empty signature as the draw delegate, so handlers must get any state from
    /// elsewhere.
    /// </summary>
    public delegate void PDFViewWPFRequestRenderDelegate();
}
#endregion
