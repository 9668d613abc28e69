/*
 * Pairs an item with a choice group within a terminal group, and exposes that group as
 * CookGroupingId for ICookTypeGroupable.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.ComponentModel;

    public class ItemAndChoiceGroup : ICookTypeGroupable
    {
        #region Properties
        public int ChoiceGroupId { get; set; }
        public int ItemId { get; set; }

        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId { get { return this.TerminalGroupId; } }
        #endregion
    }
}
