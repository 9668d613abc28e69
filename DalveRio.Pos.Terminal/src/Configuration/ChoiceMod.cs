/*
 * Identifies one choice modifier by id, as listed in ChoiceGroup.Mods.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class ChoiceMod
	{
		public int Id { get; set; }
	}
}
