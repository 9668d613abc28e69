/*
 * Places a menu item group as a button container: buttons per row, button colors as integers,
 * sequence, menu item type and label.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class Container
	{
		public byte ButtonsPerRow { get; set; }

		public int MenuItemGroupButtonBackColor { get; set; }

		public int MenuItemGroupButtonForeColor { get; set; }

		public int MenuItemGroupId { get; set; }

		public short MenuItemGroupSequence { get; set; }

		public int MenuItemTypeId { get; set; }

		public int Id { get; set; }

		public string ContainerText { get; set; }
	}
}
