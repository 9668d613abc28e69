/*
 * Maps an event id to the screen it opens, grouped per terminal group through CookGroupingId.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class ScreenTransitions : ICookTypeGroupable
    {
        public int EventId { get; set; }
        public int ScreenId { get; set; }
        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId
        {
            get { return TerminalGroupId; }
        }
    }
}
