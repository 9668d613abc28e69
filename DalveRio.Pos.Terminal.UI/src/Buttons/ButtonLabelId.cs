using DalveRio.Pos.Terminal.Configuration;

namespace DalveRio.Pos.Terminal.UI.Buttons
{
    /// <summary>
    /// Ids of the ten-key's action buttons; they are the terminal button ids that the numeric and
    /// text input dialogs switch on: Close cancels, ShiftUp enters.
    /// </summary>
    public enum ButtonLabelId
    {
        Close = TerminalButtonType.BUTTON_ID_CANCEL,
        Clear = TerminalButtonType.BUTTON_ID_CLEAR,
        Backspace = TerminalButtonType.BUTTON_ID_BACKSPACE,
        ShiftUp = TerminalButtonType.BUTTON_ID_ENTER
    }

    /// <summary>
    /// Pictures an action button can show in place of a text.
    /// </summary>
    public enum ButtonImageId
    {
        Clear,
        ShiftUp,
        Close
    }
}
