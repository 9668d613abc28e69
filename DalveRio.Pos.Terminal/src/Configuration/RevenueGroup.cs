namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Revenue groups reference RES_REVENUE_GROUPS in Pos.Registry.
    /// </summary>
    public enum RevenueGroup : int {
        /// <summary>
        /// The numbers are persisted, so existing values must not be renumbered.
        /// </summary>
        None = 0,
        Beverage = 1,
        Food = 2,
        Other = 3,
        SodaOrNonAlcholicBeverage = 4,
    }
}
