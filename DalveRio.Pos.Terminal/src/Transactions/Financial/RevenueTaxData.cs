/*
 * Holds one tax's amounts on a revenue as doubles; RevenueCollection.VatRevenueBasisAmountByTaxId
 * matches entries by TaxId.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class RevenueTaxData
    {
        public int TaxId { get; set; }
        public double TaxAmount { get; set; }
        public double RevenueAmount { get; set; }
        public double DiscountAmount { get; set; }
    }
}
