// Stand-in for the native PDF engine's data layouts (namespace nortezo). The wrapper in pdftron
// reaches the engine through raw pointers; these structs give those pointers the sizes and field
// offsets the wrapper reads. Opaque engine objects are one handle to the managed object that does
// the work (see Native.cs). Compiled into the pdftron assembly.
using System;
using System.Runtime.InteropServices;

/// <summary>Engine iterator pairs: current position, then the end position.</summary>
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct WrapPageIterator { }
[StructLayout(LayoutKind.Sequential, Size = 64)] internal struct WrapDigitalSignatureFieldIterator { }
[StructLayout(LayoutKind.Sequential, Size = 112)] internal struct WrapCharIterator { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct WrapGSChangesIterator { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct WrapFontCharCodeIterator { }
[StructLayout(LayoutKind.Sequential, Size = 112)] internal struct WrapNumberTreeIterator { }
/// <summary>Draw timer of the WinForms view: set when a page is drawn.</summary>
internal struct DrawTimer { internal bool m_done; }
internal struct CurrPageCallbackData { internal IntPtr h; }
internal struct PDFViewCtrlErrorCallbackData { internal IntPtr h; }
internal struct HPEN__ { internal int unused; }
internal struct HDC__ { internal int unused; }
namespace nortezo.SDF { internal struct StreamContainer { internal System.IntPtr h; } }


namespace nortezo
{
    internal struct RefCountedObject { internal IntPtr h; }
    /// <summary>x1, y1, x2, y2 as doubles, then 8 bytes the wrapper does not read.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct CommonRect { internal double x1, y1, x2, y2; }
    namespace Common { internal struct IteratorBase { internal IntPtr h; } }
    namespace Filters { internal struct Filter { internal IntPtr h; } }
    namespace FDF
    {
        internal struct FDFDoc { internal IntPtr h; }
        internal struct FDFField { internal IntPtr h; }
    }
    namespace SDF
    {
        internal struct Obj { internal IntPtr h; }
        internal struct SDFDoc { internal IntPtr h; }
        internal struct ObjSet { internal IntPtr h; }
        internal struct NameTree { internal IntPtr h; }
        internal struct NumberTree { internal IntPtr h; }
        /// <summary>Position in a number tree: the tree and the index of the current pair.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 56)]
        internal struct NumberTreeIterator { internal IntPtr tree; internal int index; }
        [StructLayout(LayoutKind.Sequential, Size = 56)]
        internal struct NTreeNode { internal IntPtr tree; internal int index; }
        internal struct SecurityHandler { internal IntPtr h; }
        internal struct SecurityManager { internal IntPtr h; }
        internal struct iUndoManager { internal IntPtr h; }
        internal struct iResultSnapshot { internal IntPtr h; }
        internal struct iDocSnapshot { internal IntPtr h; }
    }
    namespace PDF
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)]
        internal struct Rect { internal double x1, y1, x2, y2; }
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct Point { internal double x, y; }
        [StructLayout(LayoutKind.Sequential, Size = 64)]
        internal struct QuadPoint { internal Point p1, p2, p3, p4; }
        /// <summary>16-bit year, then month, day, hour, minute, second, UT, UT hour, UT minutes.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct Date { internal short year; }
        /// <summary>char_code at 0, x at 8, y at 16, bytes at 28.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 32)]
        internal struct CharData { internal int char_code; }
        /// <summary>A page position: the document and the page index (offset 4 is the iterator base).</summary>
        [StructLayout(LayoutKind.Explicit, Size = 32)]
        internal struct PageIterator { [FieldOffset(8)] internal int index; [FieldOffset(16)] internal IntPtr doc; }
        [StructLayout(LayoutKind.Sequential, Size = 32)]
        internal struct DigitalSignatureFieldIterator { internal IntPtr doc; internal int index; }
        [StructLayout(LayoutKind.Sequential, Size = 56)]
        internal struct CharIterator { internal IntPtr owner; internal int index; }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct GSChangesIterator { internal int index; }
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct FontCharCodeIterator { internal int index; }
        internal struct PDFDoc { internal IntPtr h; }
        internal struct Image { internal IntPtr h; }
        internal struct Stamper { internal IntPtr h; }
        internal struct ElementWriter { internal IntPtr h; }
        internal struct ElementReader { internal IntPtr h; }
        internal struct ElementBuilder { internal IntPtr h; }
        internal struct PDFDC { internal IntPtr h; }
        internal struct PDFDCEX { internal IntPtr h; }
        internal struct PDFDraw { internal IntPtr h; }
        internal struct PDFRasterizer { internal IntPtr h; }
        internal struct PDFView { internal IntPtr h; internal struct Selection { internal IntPtr h; } }
        internal struct PatternColor { internal IntPtr h; }
        internal struct PageLabel { internal IntPtr h; }
        internal struct PDFDocViewPrefs { internal IntPtr h; }
        internal struct PDFDocInfo { internal IntPtr h; }
        internal struct Highlights { internal IntPtr h; }
        internal struct Flattener { internal IntPtr h; }
        internal struct FileSpec { internal IntPtr h; }
        internal struct Field { internal IntPtr h; }
        internal struct DigitalSignatureField { internal IntPtr h; }
        internal struct Destination { internal IntPtr h; }
        internal struct ContentReplacer { internal IntPtr h; }
        /// <summary>Up to four colour components.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 32)]
        internal struct ColorPt { internal double c0, c1, c2, c3; }
        internal struct Bookmark { internal IntPtr h; }
        internal struct ActionParameter { internal IntPtr h; }
        internal struct ViewChangeCollection { internal IntPtr h; }
        internal struct iGeometryCollection { internal IntPtr h; }
        internal struct iDocumentConversion { internal IntPtr h; }
        internal struct iCubicCurveBuilder { internal IntPtr h; }
        internal struct Action
        {
            internal IntPtr h;
            internal struct KeyStrokeEventData { internal IntPtr h; }
            internal struct KeyStrokeActionResult { internal IntPtr h; }
        }
        namespace Annots { internal struct RadioButtonGroup { internal IntPtr h; } }
        namespace Struct
        {
            internal struct STree { internal IntPtr h; }
            internal struct SElement { internal IntPtr h; }
            internal struct ContentItem { internal IntPtr h; }
        }
        namespace OCG { internal struct Context { internal IntPtr h; } }
    }
}
