/*
 * Links a meal period to its primary menu at a calendar sequence, with each row tied to a terminal
 * group.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class ScreenMealPeriod : ICookTypeGroupable
    {
        public short CalendarSequence { get; set; }

        public int MealPeriodId { get; set; }

        public int PrimaryMenuId { get; set; }

        [Browsable(false)]
        public int TerminalGroupId { get; set; }

        /// <summary>
        /// Returns TerminalGroupId, so ICookTypeGroupable grouping splits these rows per terminal
        /// group.
        /// </summary>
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
