/*
 * Links a check type and a tax id to a revenue category id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class CheckTypeVatRevenueCategory
	{
		public int CheckTypeId { get; set; }

		public int RevenueCategoryId { get; set; }

		public int TaxId { get; set; }
	}
}
