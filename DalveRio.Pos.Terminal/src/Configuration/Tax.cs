/*
 * Defines a tax: a rate or fixed amount, rounding basis and type, threshold, category, removable,
 * meal period reporting and loyalty flags, and receipt and primary tax codes.
 */
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class Tax
    {
        public int Id { get; set; }

        public string Abbreviation1 { get; set; }

        public string Abbreviation2 { get; set; }

        public int Percentage { get; set; }

        /// <summary>
        /// Percentage counts thousandths of a percent, so 8250 / 100000.0 gives 0.0825, or 8.25%.
        /// The .0 makes the division floating-point, so rates below 100000 do not truncate to zero.
        /// </summary>
        public double PercentAsDecimal { get { return Percentage / 100000.0; } }

        public int Amount { get; set; }

        public int TaxCategoryId { get; set; }

        public int RoundBasis { get; set; }

        public int ThresholdAmount { get; set; }

        public RoundingType RoundType { get; set; }

        public string Name { get; set; }

        public bool IsRemovable { get; set; }

        public bool LimitToMealPeriodReporting { get; set; }

        public bool IsLoyaltyEarnable { get; set; }

        public bool IsLoyaltyRedeemable { get; set; }
        
        public bool IsFixedAmount { get; set; }

        public string ReceiptCode { get; set; }

        public string PrimaryTaxCode { get; set; }
    }
}
