using System.Windows.Controls;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    /// <summary>
    /// A dialog or ten-key button that carries a terminal button id and raises ButtonPressed with
    /// itself when clicked.
    /// </summary>
    public class DialogActionButton : Button
    {
        public DialogActionButton(int buttonId, string text)
        {
            ButtonId = buttonId;
            Content = text;
            Click += (sender, args) => ButtonPressed?.Invoke(this);
        }

        public DialogActionButton(uint buttonId, string text) : this((int)buttonId, text)
        {
        }

        public DialogActionButton(uint buttonId, ButtonImageId image) : this((int)buttonId, Glyph(image))
        {
        }

        public int ButtonId { get; }

        public event ActionButtonPressedHandler ButtonPressed;

        /// <summary>
        /// The picture of an image id, drawn as a text symbol.
        /// </summary>
        private static string Glyph(ButtonImageId image)
        {
            switch (image)
            {
                case ButtonImageId.Clear:
                    return "C";
                case ButtonImageId.ShiftUp:
                    return "\u21E7";
                default:
                    return "\u2715";
            }
        }
    }
}
