namespace DalveRio.Pos.Utilities.BarcodeLib
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// The text of one label of a <see cref="LabelSet"/>; the first line is also the barcode data
    /// unless <see cref="BarCodeText"/> is set.
    /// </summary>
    public class ItemLabel
    {
        private readonly List<string> _textLines = new List<string>();
        private string _barCodeText;

        public string BarCodeText
        {
            get => _barCodeText ?? (_textLines.Count > 0 ? _textLines[0] : string.Empty);
            set => _barCodeText = value;
        }

        public void AddTextLine(string line)
        {
            _textLines.Add(line ?? string.Empty);
        }

        /// <summary>
        /// Writes the text lines from the top of the label, clipped to it.
        /// </summary>
        public void DrawLabel(Graphics graphics, Font font, Brush brush, RectangleF labelRectangle)
        {
            var format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };
            graphics.DrawString(string.Join("\n", _textLines), font, brush, labelRectangle, format);
        }
    }
}
