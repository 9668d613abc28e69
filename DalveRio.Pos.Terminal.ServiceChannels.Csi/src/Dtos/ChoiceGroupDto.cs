/*
 * Describes a named choice group with two abbreviations, a terminal prompt, a minimum and maximum,
 * and its modifiers in sequence.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class ChoiceGroupDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Abbreviation1 { get; set; }

        public string Abbreviation2 { get; set; }

        public string TerminalPromptText { get; set; }

        public int Minimum { get; set; }

        public int Maximum { get; set; }

        /// <summary>
        /// No constructor sets this list, so it stays null until a caller or deserializer assigns
        /// it.
        /// </summary>
        public List<ModifierSequence> Modifiers { get; set; }
    }
}
