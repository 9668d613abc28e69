/*
 * Links a menu item to a terminal group, and returns that same group id as its read-only cook
 * grouping id for ICookTypeGroupable.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class Bargun : ICookTypeGroupable
    {
        public int Id { get; set; }
        public int MenuItemId { get; set; }

        [Browsable(false)]
        public int TerminalGroupId { get; set; }

        [Browsable(false)]
        public int CookGroupingId
        {
            get { return TerminalGroupId; }
        }
    }
}
