/*
 * Configures a gift card: a default amount with minimum and maximum, the linked menu item id, an
 * open code id and names.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class GiftCard
	{
		public int Id { get; set; }

		public short OpenCodeId { get; set; }

		public int Amount { get; set; }

		public int MinAmount { get; set; }

		public int MaxAmount { get; set; }

		public int MenuItemId { get; set; }

		public string Name { get; set; }

		public string Abbreviation1 { get; set; }

		public string Abbreviation2 { get; set; }
	}
}
