/*
 * One terminal option, grouped per option group through CookGroupingId, with its Id read as a
 * TerminalOptionValue.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class TerminalOption : ICookTypeGroupable
    {
        public int Id { get; set; }

        [Browsable(false)]
        public int TerminalOptionGroupId { get; set; }

        [Browsable(false)]
        public int CookGroupingId
        {
            get
            {
                return TerminalOptionGroupId;
            }
        }

        [Browsable(false)]
        public TerminalOptionValue Value
        {
            // Casts Id straight to the enum, so an id with no named member still returns that
            // number.
            get { return (TerminalOptionValue)Id; }
        }
    }
}
