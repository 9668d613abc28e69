/*
 * Associates one tax with one gratuity under a given check type.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class GratuityVatTax
    {
        #region Properties
        public int CheckTypeId { get; set; }
        public int GratuityId { get; set; }
        public int TaxId { get; set; }
        #endregion
    }
}
