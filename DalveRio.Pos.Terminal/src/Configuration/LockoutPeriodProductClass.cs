namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// The structure which represents record in the Cfg_LockoutPeriodProductClass table.
    /// </summary>
    public class LockoutPeriodProductClass
    {
        #region --- Properties ---

        /// <summary>
        /// Identifier of the lockout period record from Cfg_LockoutPeriod 
        /// table.
        /// </summary>
        public int LockoutPeriodId { get; set; }
        /// <summary>
        /// Identifier of the product class
        /// </summary>
        public int ProductClassId { get; set; }

        #endregion Properties
    }
}
