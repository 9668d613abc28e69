/*
 * Configures a combo: its menu item group and menu item, a total price as an integer, names, the
 * texts for kitchen printer, receipt and video, and priority.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class Combo
	{
		public int Id { get; set; }

		public int MenuItemGroupId { get; set; }

		public int MenuItemId { get; set; }

		public int TotalPrice { get; set; }

		public string Name { get; set; }

		public string Abbreviation1 { get; set; }

		public string Abbreviation2 { get; set; }

		public string KitchenPrinterText { get; set; }

		public string ReceiptText { get; set; }

		public string VideoText { get; set; }

		public int AutoPackage { get; set; }

		public int Priority { get; set; }
	}
}
