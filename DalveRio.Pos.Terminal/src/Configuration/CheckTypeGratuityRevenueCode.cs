/*
 * Maps a check type and gratuity pair to a typed revenue category code, not a numeric id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class CheckTypeGratuityRevenueCode
	{
		public int CheckTypeId { get; set; }

		public int GratuityId { get; set; }

		public CheckTypeGratuityRevenueCodeType RevenueCategoryCode { get; set; }
	}
}
