/*
 * Holds an allowed flag for a byte id within a terminal group, and returns that group as
 * CookGroupingId for ICookTypeGroupable.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.ComponentModel;

    public class JobCodeTerminalGroup : ICookTypeGroupable
    {
        #region Properties
        public byte Id { get; set; }
        public bool Allowed { get; set; }
        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId { get { return this.TerminalGroupId; } }
        #endregion
    }
}
