/*
 * Declares two read-only string captions, ButtonText1 and ButtonText2, for a bound button.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public interface IButtonBindable
    {
        string ButtonText1 { get; }
        string ButtonText2 { get; }
    }
}
