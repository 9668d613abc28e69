using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Imaging;

namespace DalveRio.Pos.Utilities.BarcodeLib
{
    #region Enums

    /// <summary>
    /// Alignment Position of text in regards to barcode.
    /// </summary>
    public enum AlignmentPositions
    {
        /// <summary>
        /// CENTER is first, so it is the default alignment.
        /// </summary>
        CENTER,
        LEFT,
        RIGHT,
    }

    /// <summary>
    /// Position of text to be applied to the barcode.
    /// </summary>
    public enum LabelPositions
    {
        TOPLEFT,
        TOPCENTER,
        TOPRIGHT,
        BOTTOMLEFT,
        BOTTOMCENTER,
        BOTTOMRIGHT
    }

    /// <summary>
    /// Image type used when saving barcode.
    /// </summary>
    public enum SaveTypes
    {
        /// <summary>
        /// UNSPECIFIED is last (5), not 0, so an unset SaveTypes field defaults to JPG.
        /// </summary>
        JPG,
        BMP,
        PNG,
        GIF,
        TIFF,
        UNSPECIFIED
    }

    /// <summary>
    /// Kind of label to create
    /// </summary>
    public enum LabelKind
    {
        /// <summary>
        /// L and J codes alternate in pairs; values follow position, so inserting a member shifts
        /// every later number.
        /// </summary>
        L7159,
        J8159,
        L7160,
        J8160,
        L7161,
        J8161,
        L7162,
        J8162,
        L7163,
        J8163,
        L7164,
        J8164,
        L7165,
        J8165,
        L7166,
        J8166,
        L7167,
        J8167,
        L7168,
        J8168,
        L7169,
        J8169,
        L7173,
        J8173,
        L5160,
        L8160
    }
    #endregion
}
