/*
 * Declares a read-only caption Text paired with an integer Id for binding.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public interface IButtonSingleTextBindable
    {
        string Text { get; }
        int Id { get; }
    }
}
