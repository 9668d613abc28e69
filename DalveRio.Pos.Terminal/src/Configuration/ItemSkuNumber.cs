/*
 * Maps a SKU string to an item id within a terminal group, and exposes that group as
 * CookGroupingId for ICookTypeGroupable.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System.ComponentModel;

    public class ItemSkuNumber : ICookTypeGroupable
    {
        #region Properties
        public string Sku { get; set; }
        public int ItemId { get; set; }
        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId { get { return this.TerminalGroupId; } }
        #endregion
    }
}
