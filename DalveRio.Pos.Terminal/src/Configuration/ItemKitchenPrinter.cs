namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Object class encapsulate a key configuration item from the Cfg_ItemKitchenPrinter table.
    /// </summary>
    public class ItemKitchenPrinter
    {
        #region Properties
        /// <summary>
        /// Identifier of the affected Item.
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// Identifier of the Kitchen printer.
        /// </summary>
        public int PrinterId { get; set; }

        /// <summary>
        /// Indicator of whether or not the Kitchen printer being printed to is the primary printer.
        /// </summary>
        public bool IsPrimary { get; set; }
        #endregion
    }
}
