namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Object class encapsulate a key configuration item from the Cfg_ItemSKU table.
    /// </summary>
    public class ItemSku
    {
        #region Properties

        /// <summary>
        /// Identifier of the Item.
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// Identifier of the SKU
        /// </summary>
        public int SkuId { get; set; }

        /// <summary>
        /// SKU value of the Item.
        /// </summary>
        public string Sku { get; set; }

        /// <summary>
        /// Text describing the SKU.
        /// </summary>
        public string Description { get; set; }

        #endregion
    }
}
