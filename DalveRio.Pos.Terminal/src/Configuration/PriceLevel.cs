namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Focused on meeting the needs of the specific restaurant definition, assigned to a store or stores, and then
    /// subsequently assigned and maintained by a restaurant employee.
    /// </summary>
    /// <remarks>
    /// If price levels are not used, then when a guest orders a product, it is priced based on its default price only.
    /// When Price Levels are used , price levels are defined, values are entered for each level for all menu items
    /// that are schedule, the POS will automatically apply tha value based on the ID that was given when the check
    /// was created. Once the "level" is identified, that price will be retrviveldynamically as the order is created.
    /// If necessary the price level can be changed after the check has been created and guest's order has been saved.
    /// </remarks>
    public class PriceLevel
    {
        #region --- Properties ---

        /// <summary>
        /// Identifier of the Price Level within the Sotre. This is unique within a site.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Price as a long integer amount.
        /// </summary>
        public long Price { get; set; }

        #endregion Properties
    }
}
