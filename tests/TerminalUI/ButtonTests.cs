/*
 * Renders glass, keypad and non-focusing buttons to bitmaps and clicks them, checking colors,
 * raised events and caption fitting.
 */
using System.Drawing;
using System.Windows.Forms;
using DalveRio.Pos.Terminal.UI.Buttons;
using Xunit;

namespace DalveRio.Tests.TerminalUI
{
    [Collection("WinForms")]
    public class ButtonTests
    {
        /// <summary>
        /// Draws the whole control off screen and reads one pixel, so color can be checked without
        /// showing a form.
        /// </summary>
        private static Color PixelAt(Control control, int x, int y)
        {
            using (var bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                return bitmap.GetPixel(x, y);
            }
        }

        [Fact]
        public void ButtonsPaintAndClick()
        {
            var glass = new GlassButton { Size = new Size(100, 60), BaseColor = Color.FromArgb(200, 0, 0), GlassColor = Color.FromArgb(200, 0, 0), CornerRadius = 8, Text = "" };
            Color lower = PixelAt(glass, 50, 50);
            // Base and glass colors are both dark red, so the lower part stays mostly red; the
            // color text is the failure message.
            Assert.True(lower.R > 150 && lower.G < 60 && lower.B < 60, lower.ToString());
            int clicks = 0;
            glass.Click += (s, e) => clicks++;
            glass.PerformClick();
            Assert.Equal(1, clicks);

            glass.Enabled = false;
            Color veiled = PixelAt(glass, 50, 50);
            // Disabling lightens the face: green rises above 80 where it was below 60.
            Assert.True(veiled.G > 80, veiled.ToString());

            var key = new KeypadButton { Size = new Size(60, 60), Keys = Keys.F, Text = "F" };
            Keys sent = Keys.None;
            key.KeyDown += (s, e) => sent = e.KeyData;
            // A clicked keypad button reports its Keys value through KeyDown.
            Ui.Click(key);
            Assert.Equal(Keys.F, sent);
            Assert.NotEqual(Color.Empty, PixelAt(key, 30, 50));

            var plain = new NonFocusingButton { Text = "Go" };
            plain.Click += (s, e) => clicks++;
            Ui.Click(plain);
            Assert.Equal(2, clicks);
            // It cannot take focus, which is why it is clicked through Ui.Click rather than
            // PerformClick.
            Assert.False(plain.CanSelect);

            var fit = new GlassButton { Size = new Size(60, 30), Font = new Font(FontFamily.GenericSansSerif, 20f), Text = "A much too long caption" };
            // A caption that does not fit makes the button shrink its font below the 20 points it
            // was given.
            Assert.True(fit.Font.Size < 20f, fit.Font.Size.ToString());
        }
    }
}
