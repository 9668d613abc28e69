namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// The structure which represents record in the Cfg_LockoutPeriodProfitCenter table.
    /// </summary>
    public class LockoutPeriodProfitCenter
    {
        #region --- Properties ---

        /// <summary>
        /// Identifier of the lockout period record from Cfg_LockoutPeriod 
        /// table.
        /// </summary>
        public int LockoutPeriodId { get; set; }
        /// <summary>
        /// Identifier of profit center.
        /// </summary>
        public int ProfitCenterId { get; set; }

        #endregion Properties
    }
}
