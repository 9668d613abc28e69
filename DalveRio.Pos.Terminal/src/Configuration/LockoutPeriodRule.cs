namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// The structure which represents record in the Cfg_LockoutPeriodRule table.
    /// </summary>
    public class LockoutPeriodRule
    {
        #region --- Properties ---

        /// <summary>
        /// Identifier of the lockout period record from Cfg_LockoutPeriod 
        /// table.
        /// </summary>
        public int LockoutPeriodId { get; set; }
        /// <summary>
        /// Recurrence time that the lockout period should occur, 
        /// the valid range is related with the RecurrenceType of the 
        /// parent lockout period.
        /// </summary>
        public int RecurrenceValue { get; set; }
        /// <summary>
        /// Value of day of week between (0-Sunday...6-Saturday). Required 
        /// only if the the parent LockoutPeriod's RecurrenceType is  Day ,
        /// else it will be 0
        /// </summary>
        public int Day { get; set; }
        /// <summary>
        /// Value of month of year between (1 - January... 12 - December).
        /// Required only if the parent LockoutPeriod's RecurrenceType is month,
        /// else it will be 0
        /// </summary>
        public int Month { get; set; }

        #endregion Properties
    }
}
