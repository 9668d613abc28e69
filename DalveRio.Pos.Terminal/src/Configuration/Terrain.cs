/*
 * Places an object on a button of a screen and menu, with its object type, label, and two byte
 * settings for data years and months.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class Terrain
	{
		public int EntId { get; set; }

		public int ScreenId { get; set; }

		public int MenuId { get; set; }

		public int ObjectTypeId { get; set; }

		public string Label { get; set; }

		public int ButtonId { get; set; }

		public int ObjectId { get; set; }

		public byte DisplayDataYears { get; set; }

		public byte DisplayDataMonths { get; set; }
	}
}
