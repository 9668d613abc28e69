/*
 * Shrinks the button's font in half-point steps, starting from the size set from outside, until
 * the word-wrapped text fits; it fits again whenever the font, text or size changes. _setFont
 * keeps the outside font, so after a resize the text can grow back. _fitting stops the button's
 * own font change from being taken as a new outside font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    /// <summary>
    /// Button that shrinks its font, never below 6 points, until its text fits inside the
    /// client area less Padding. The font set from outside is the largest size it uses.
    /// </summary>
    public class FontFitButton : Button
    {
        private Font _setFont;
        private bool _fitting;

        private const float MinimumFontSize = 6f;

        protected override void OnFontChanged(EventArgs e)
        {
            if (!_fitting)
            {
                _setFont = Font;
                FitFont();
            }
            base.OnFontChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            FitFont();
            base.OnTextChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            FitFont();
            base.OnSizeChanged(e);
        }

        private void FitFont()
        {
            if (_fitting || string.IsNullOrEmpty(Text))
                return;
            Font font = _setFont ?? Font;
            // Example: a 100 x 40 client area with Padding 4 on each side leaves 92 x 32.
            Size room = new Size(ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            float size = font.Size;
            const TextFormatFlags flags = TextFormatFlags.WordBreak;
            while (size > MinimumFontSize)
            {
                using (Font trial = new Font(font.FontFamily, size, font.Style, font.Unit))
                {
                    // Measured at the room's width so WordBreak wraps the lines, with unbounded
                    // height so an overflow shows up as extra height.
                    Size needed = TextRenderer.MeasureText(Text, trial, new Size(room.Width, int.MaxValue), flags);
                    if (needed.Width <= room.Width && needed.Height <= room.Height)
                        break;
                }
                size -= 0.5f;
            }
            // Skipping an unchanged size means no new font is made and no further font change is
            // raised.
            if (Math.Abs(size - Font.Size) < 0.01f)
                return;
            _fitting = true;
            try { Font = new Font(font.FontFamily, Math.Max(size, MinimumFontSize), font.Style, font.Unit); }
            finally { _fitting = false; }
        }
    }
}
