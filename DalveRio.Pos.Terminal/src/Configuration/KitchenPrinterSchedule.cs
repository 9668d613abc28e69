namespace DalveRio.Pos.Terminal.Configuration
{
    using System;

    /// <summary>
    /// The structure which represents record in the TRMT_KP_Schedule table. This structure holds
    /// information about each group and route on the scheduler for particular
    /// day   
    /// </summary>
    public class KitchenPrinterSchedule
    {
        #region --- Properties ---
        /// <summary>
        /// Then number indicating the day of the week
        /// </summary>
        public DayOfWeek DayOfWeek { get; set; }
        /// <summary>
        /// The unique number attached to the group and also foreign key to the TRMT_KP_Group entity. It can be zero
        /// meaning no group attached for the given time schedule.
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// The unique number attached to the kitchen printing route default route is zero.
        /// </summary>
        public int RouteId { get; set; }
        /// <summary>
        /// The time value defining at what time scheduler should kept route in effect or the group in effect.
        /// </summary>
        public short StartTime { get; set; }

        #endregion
    }
}
