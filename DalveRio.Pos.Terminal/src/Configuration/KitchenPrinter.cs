namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// A object containing properties and methods for a particular kitchen printer that can be either a
    /// Kitchen Recall, KDS or KPS registered at a particular store
    /// </summary>
    public class KitchenPrinter
    {
        #region Properties
        /// <summary>
        /// Printer id; byte range limits it to 0-255.
        /// </summary>
        public byte Id { get; set; }
        /// <summary>
        /// Marks the printer an item or modifier prints to first.
        /// </summary>
        public bool IsPrimary { get; set; }
        #endregion
    }
}
