namespace DalveRio.Pos.Terminal.Configuration
{
    using System;

    /// <summary>
    /// The structure which represents record in the Cfg_LockoutPeriod table.
    /// </summary>
    public class LockoutPeriod
    {
        #region --- Properties ---

        /// <summary>
        /// Identifier of the lockout period.
        /// </summary>
        public int LockoutPeriodId { get; set; }
        /// <summary>
        /// Lockout period based on the recurrence of the weekday (Sunday , Monday etc.) or month (day of the month)
        /// </summary>
        public int RecurrenceType { get; set; }
        /// <summary>
        /// Start date of the lockout period
        /// </summary>
        public String StartDate { get; set; }
        /// <summary>
        /// End date of the lockout period
        /// </summary>
        public String EndDate { get; set; }
        /// <summary>
        /// Starting time specified in minutes(151 stands for 2 hrs 31 minutes)
        /// </summary>
        public int StartTime { get; set; }
        /// <summary>
        /// Ending time specified in minutes(151 stands for 2 hrs 31 minutes)
        /// </summary>
        public int EndTime { get; set; }
        /// <summary>
        /// Manager override flag flag value (0 or 1)
        /// </summary>
        public byte ManagerOverrideFlag { get; set; }

        #endregion Properties

    }
}
