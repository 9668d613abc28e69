/*
 * Keyboard layouts a PtaKeyboard can take; only Qwerty is defined.
 */
namespace DalveRio.Pos.Terminal.UI.Controls
{
    public enum PtaKeyboardType
    {
        Qwerty
    }
}
