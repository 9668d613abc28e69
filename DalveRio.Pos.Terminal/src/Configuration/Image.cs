/*
 * Ties a button image id to a terminal group, and exposes that group as the cook grouping id that
 * ICookTypeGroupable requires.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.ComponentModel;

    public class Image : ICookTypeGroupable
    {
        public int ButtonImageId { get; set; }

        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId { get { return this.TerminalGroupId; } }
    }
}
