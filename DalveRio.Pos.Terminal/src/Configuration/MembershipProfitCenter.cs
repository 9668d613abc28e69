namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// The structure which represent the record in the Cfg_MembershipProfitCenter Table
    /// </summary>
    public class MembershipProfitCenter
    {
        #region --- Properties ---
        /// <summary>
        /// Check type id
        /// </summary>
        public int CheckTypeId { get; set; }

        /// <summary>
        /// MembershipProfitCenter id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Profit center id
        /// </summary>
        public int ProfitCenterId { get; set; }
        #endregion
    }
}
