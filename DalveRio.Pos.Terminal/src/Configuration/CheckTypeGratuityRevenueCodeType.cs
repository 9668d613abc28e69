/*
 * Byte values start at 1, so a default of 0 names no member.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public enum CheckTypeGratuityRevenueCodeType : byte
    {
        None = 1,
        Selected = 2,
        All = 3
    }
}
