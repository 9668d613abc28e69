/*
 * Flat record of an account returned by a lookup: active, allowed, limited and primary flags, an
 * auth type byte, name, number and posting account, the limit with charges so far, and linked
 * price level, profit center group and discount ids.
 */
namespace DalveRio.Pos.Terminal.Transactions
{
    public class GaAccountLookup
    {
        public int Id { get; set; }
        public bool IsActive { get; set; }
        public bool IsAllowed { get; set; }
        public bool IsLimited { get; set; }
        public bool IsPrimary { get; set; }
        public byte AuthType { get; set; }
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        public string PostAccount { get; set; }
        public decimal LimitAmount { get; set; }
        public decimal ChargesToDate { get; set; }
        public int PriceLevelId { get; set; }
        public int ProfitCenterGroupId { get; set; }
        public int DiscountId { get; set; }
    }
}
