namespace DalveRio.Pos.Utilities.BarcodeLib
{
    using System.Drawing;
    using ZXing;
    using ZXing.Common;
    using ZXing.Rendering;

    /// <summary>
    /// Symbologies a <see cref="Barcode"/> can draw.
    /// </summary>
    public enum TYPE
    {
        UNSPECIFIED,
        CODE93
    }

    /// <summary>
    /// Draws a barcode image; the symbol itself is encoded by ZXing.Net.
    /// </summary>
    public class Barcode
    {
        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// Narrowest bar in pixels; the symbol is stretched to <see cref="Width"/> when that is wider.
        /// </summary>
        public int BarWidth { get; set; } = 1;

        public TYPE EncodedType { get; set; }

        /// <summary>
        /// Prints the data as text under the bars.
        /// </summary>
        public bool IncludeLabel { get; set; }

        public string RawData { get; set; }

        public AlignmentPositions Alignment { get; set; }

        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            EncodedType = type;
            RawData = data;
            Width = width;
            Height = height;
            var writer = new BarcodeWriter
            {
                Format = type == TYPE.CODE93 ? BarcodeFormat.CODE_93 : BarcodeFormat.All_1D,
                Options = new EncodingOptions { Width = width, Height = height, PureBarcode = !IncludeLabel, Margin = 0 },
                Renderer = new BitmapRenderer { Foreground = foreColor, Background = backColor }
            };
            return writer.Write(data);
        }
    }
}
