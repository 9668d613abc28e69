namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Entity class to encapsulate the multi-select ListBox criteria for selected Tax on selected Gratuity
    /// </summary>
    public class CheckTypeGratuityTax
    {
        #region --- Properties ---
        /// <summary>
        /// Same triple as GratuityVatTax, but with short keys.
        /// </summary>
        public short CheckTypeId { get; set; }
        public short GratuityId { get; set; }
        public short TaxId { get; set; }
        public bool IsSalesTaxBasisFromGrat { get; set; }
        #endregion
    }
}
