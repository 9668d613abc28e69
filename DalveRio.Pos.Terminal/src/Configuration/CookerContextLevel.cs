/*
 * Store, Division and Enterprise are 1 to 3; Unknown is 0, the default.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum CookerContextLevel
    {
        Unknown = 0,
        Store = 1,
        Division = 2,
        Enterprise = 3
    }
}
