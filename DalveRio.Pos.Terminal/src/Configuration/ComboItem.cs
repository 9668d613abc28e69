/*
 * Describes one entry of a combo, tied to it by ComboId, with quantity, amount, object type and
 * display flag.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class ComboItem
	{
		public int Amount { get; set; }

		public int ComboId { get; set; }

		public byte DisplayFlag { get; set; }

		public int Id { get; set; }

		public byte ObjectTypeId { get; set; }

		public short Quantity { get; set; }
	}
}
