namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Object class encapsulate a key configuration item from the MenuItemPrice table.
    /// </summary>
    public class ItemPrice
    {
        #region Properties

        /// <summary>
        /// Identifier of the Item.
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// Identifier of the Price Level
        /// </summary>
        public int PriceLevelId { get; set; }

        /// <summary>
        /// Price of the Item at the given Price Level.
        /// </summary>
        public int Price { get; set; }

        /// <summary>
        /// Time-Based Pricing (TBP) is helpful during the off-peak times of the day when a restaurant can entice a
        /// guest to come in by offering a discounted price. An operation can create pricing schedule, and then an
        /// item can use that schedule to embed alternate a price into the system. When ordering that item during any
        /// of the times specified in that schedule, the returned price for that item will reflect the alternate price.
        /// </summary>
        public int ScheduleId { get; set; }

        #endregion
    }
}
