/*
 * Maps one check type and tax group pair to a tax id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class CheckTypeTaxGroupTax
    {
        public int CheckTypeId { get; set; }

        public int TaxGroupId { get; set; }

        public int TaxId { get; set; }
    }
}
