/*
 * One weekly start point of a meal period: a day as a byte, a start in minutes since midnight, and
 * the check type and price level that apply from that point.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    using System;
    using System.ComponentModel;

    public class MealPeriodStart : ICookTypeGroupable
    {
        #region Properties
        public int AutoCheckTypeId { get; set; }
        public byte DayOfWeekId { get; set; }
        public int Id { get; set; }
        public int PriceLevelId { get; set; }
        public short StartTime { get; set; }
        #endregion
        /// <summary>
        /// Casts the byte using System.DayOfWeek numbering, so 0 is Sunday and 6 is Saturday.
        /// </summary>
        public DayOfWeek DayOfWeek { get { return (DayOfWeek)this.DayOfWeekId; } }
        [Browsable(false)]
        public int TerminalGroupId { get; set; }
        [Browsable(false)]
        public int CookGroupingId { get { return this.TerminalGroupId; } }
    }
}
