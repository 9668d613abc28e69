/*
 * Describes a named group of choice modifiers with a minimum and maximum choice count, labels, and
 * the modifiers it offers in Mods.
 */
using System.Collections.Generic;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class ChoiceGroup
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public short MinChoice { get; set; }

		public short MaxChoice { get; set; }

		public string Label { get; set; }

		public string Abbreviation1 { get; set; }

		public string Abbreviation2 { get; set; }

		public IEnumerable<ChoiceMod> Mods { get; set; }
	}
}
