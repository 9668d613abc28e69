/*
 * Byte-backed fiscal kinds 1 to 4; Unknown is 0, the default.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum FiscalType : byte
    {
        Unknown = 0,
        Item = 1,
        RevenueCategory = 2,
        Tax = 3,
        Tender = 4
    }
}
