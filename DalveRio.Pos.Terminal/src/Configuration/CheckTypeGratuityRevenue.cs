/*
 * Maps a check type and gratuity pair to a byte revenue category id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class CheckTypeGratuityRevenue
	{
		public int CheckTypeId { get; set; }

		public int GratuityId { get; set; }

		public byte RevenueCategoryId { get; set; }
	}
}
