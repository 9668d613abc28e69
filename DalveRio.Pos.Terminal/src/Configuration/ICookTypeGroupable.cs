/*
 * Declares one read-only integer, CookGroupingId, by which implementers can be grouped.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public interface ICookTypeGroupable
    {
        int CookGroupingId { get; }
    }
}
