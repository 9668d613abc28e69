/*
 * Byte-backed shift report choice; Reset is 0 and so the default.
 */
namespace DalveRio.Pos.Terminal
{
    public enum ShiftReportTypes : byte
    {
        Reset = 0,
        Current,
        Previous
    }
}
