/*
 * Holds one item's price at a price level under a schedule, with each row tied to a terminal
 * group.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class ItemPriceLevel : ICookTypeGroupable
    {
        public int ItemId { get; set; }
        public short PriceLevelId { get; set; }
        public int Price { get; set; }
        public int ScheduleId { get; set; }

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
