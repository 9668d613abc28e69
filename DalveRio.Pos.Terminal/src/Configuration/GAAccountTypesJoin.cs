/*
 * Joins a posting account number and type id to a profit center group, a price level and a
 * discount.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class GAAccountTypesJoin
	{
		public int Id { get; set; }

		public string PostAccountNumber { get; set; }

		public int TypeId { get; set; }

		public int ProfitCenterGroupId { get; set; }

		public int PriceLevelId { get; set; }

		public int DiscountId { get; set; }
	}
}
