/*
 * Jump bar button kinds, which PtaJumpBarButton stores as an int, so 1 means Forward.
 */
namespace DalveRio.Pos.Terminal.UI.Buttons
{
    public enum PtaJumpBarButtonType
    {
        Back,
        Forward,
        CancelCheck,
        Function,
        Home,
        Report,
        SignOff,
        StateOff,
        StateOn,
        Tender,
        VoidItem
    }
}
