/*
 * Visual states that a PtaButton maps its bindable's ButtonState number onto.
 */
namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public enum PtaButtonState
    {
        Default = 0,
        Disabled = 1,
        Unavailable = 2
    }
}
