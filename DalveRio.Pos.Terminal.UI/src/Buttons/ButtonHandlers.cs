/*
 * Declares delegate signatures for dialog action button presses and keyboard character presses.
 */
namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public delegate void ActionButtonPressedHandler(DialogActionButton button);

    public delegate void KeyboardCharacterPressedHandler(char character);
}
