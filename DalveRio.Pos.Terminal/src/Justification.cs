/*
 * Alignment for receipt text; Left is 0, so it is the default.
 */
namespace DalveRio.Pos.Terminal
{
    public enum Justification
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
