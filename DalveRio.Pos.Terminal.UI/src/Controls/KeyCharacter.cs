using System.Windows.Forms;

namespace DalveRio.Pos.Terminal.UI.Controls
{
    /// <summary>
    /// The character of an on-screen keyboard key where user32's MapVirtualKey is missing (Mono):
    /// number-pad digits and the comma, minus and period keys map to their characters; letters,
    /// digits and space are their own character codes.
    /// </summary>
    internal static class KeyCharacter
    {
        internal static int Of(Keys key)
        {
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
                return '0' + (key - Keys.NumPad0);
            switch (key)
            {
                case Keys.Oemcomma:
                    return ',';
                case Keys.OemMinus:
                    return '-';
                case Keys.OemPeriod:
                    return '.';
                default:
                    return (int)key;
            }
        }
    }
}
