/*
 * Ties a discount code to a profit center, a discount id and a whole-number percent.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class FolioDiscount
    {
        public string DiscountCode { get; set; }
        public int ProfitCenterId { get; set; }
        public int DiscountId { get; set; }
        public int DiscountPercent { get; set; }
    }
}
