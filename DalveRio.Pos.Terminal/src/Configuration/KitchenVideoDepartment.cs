/*
 * Holds a kitchen video department's numeric ID and its name.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class KitchenVideoDepartment
	{
		public int ID { get; set; }

		public string Name { get; set; }
	}
}
