/*
 * Holds one revenue id's gross and discount amounts, plus separate IRS and VAT versions of both.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class ShiftRevenue
    {
        public int Id { get; set; }

        public int GrossRevenueAmount { get; set; }
        public int DiscountAmount { get; set; }

        public int IRSGrossRevenueAmount { get; set; }
        public int IRSDiscountAmount { get; set; }

        public int VATGrossRevenueAmount { get; set; }
        public int VATDiscountAmount { get; set; }
    }
}
