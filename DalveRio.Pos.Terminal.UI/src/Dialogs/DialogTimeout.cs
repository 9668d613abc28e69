/*
 * Dialog timeout choices; Infinite is stored as the plain number 1000.
 */
namespace DalveRio.Pos.Terminal.UI.Dialogs
{
    public enum DialogTimeout
    {
        One = 1,
        Fifteen = 15,
        Thirty = 30,
        Sixty = 60,
        Infinite = 1000
    }
}
