/*
 * A coded text entry in a category, grouped per terminal group because CookGroupingId returns
 * TerminalGroupId.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class TerminalText : ICookTypeGroupable
    {
        public byte CategoryId { get; set; }
        public string Code { get; set; }
        public int Id { get; set; }
        public string Text { get; set; }

        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId
        {
            get
            {
                return TerminalGroupId;
            }
        }
    }
}
