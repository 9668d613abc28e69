/*
 * Revenue group kinds stored as bytes, with None as zero.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public enum RevenueGroupType : byte
    {
        None = 0,
        Beverage = 1,
        Food = 2,
        Other = 3,
        Soda = 4,
    }
}
