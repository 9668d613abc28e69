/*
 * Revenue holds one revenue category's amounts for an order, with regular and tax-included parts
 * kept apart and per-tax detail in Taxes; its totals add the two parts.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class Revenue : IConfigurationObject
    {
        public Revenue()
        {
            // Starts Taxes as an empty list so RevenueCollection.VatRevenueBasisAmountByTaxId can
            // enumerate it on a revenue that has no taxes.
            this.Taxes = new List<RevenueTaxData>(0);
        }

        public List<RevenueTaxData> Taxes { get; set; }

        public int Id { get; set; }

        public int RevenueAmountRegular { get; set; }
        public int DiscountAmountRegular { get; set; }

        public int DiscountTaxAmountTaxIncluded { get; set; }
        public int NetNonTaxedRevenueAmount { get; set; }

        public int RevenueAmountTaxIncluded { get; set; }
        public int DiscountAmountTaxIncluded { get; set; }

        public int RevenueTaxAmountTaxIncluded { get; set; }

        public RevenueGroupType RevenueGroup { get; set; }

        public int RevenueTaxAmountRegular { get; set; }
        public int VatTaxAmountRegular { get; set; }

        public bool IsIRSAllocable { get; set; }

        public bool IsRestricted { get; set; }

        /// <summary>
        /// Example: RevenueAmountRegular 1000 and RevenueAmountTaxIncluded 500 give 1500.
        /// </summary>
        public int TotalGrossRevenueAmount
        {
            get { return this.RevenueAmountRegular + this.RevenueAmountTaxIncluded; }
        }

        public int TotalDiscountAmount
        {
            get { return this.DiscountAmountRegular + this.DiscountAmountTaxIncluded; }
        }

    }
}
