/*
 * Holds the text for one control id within one object id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class ControlLanguageText
	{
		public int ObjectId { get; set; }

		public int ControlId { get; set; }

		public string Text { get; set; }
	}
}
