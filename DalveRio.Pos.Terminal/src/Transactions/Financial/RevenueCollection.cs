/*
 * RevenueCollection totals Revenue amounts over all its items; each property walks the collection
 * again on every read, and an empty collection gives 0.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class RevenueCollection : OrderCollection<Revenue>
    {
        public int GrossRevenueAmount
        {
            get
            {
                int grossRevenue = 0;
                foreach (Revenue r in this)
                {
                    grossRevenue += r.TotalGrossRevenueAmount;
                }
                return grossRevenue;
            }
        }

        /// <summary>
        /// Each revenue contributes gross minus discount; for example, gross 1500 with discount 200
        /// adds 1300.
        /// </summary>
        public int NetRevenueAmount
        {
            get
            {
                int netRevenue = 0;
                foreach (Revenue r in this)
                {
                    netRevenue += (r.TotalGrossRevenueAmount - r.TotalDiscountAmount);
                }
                return netRevenue;
            }
        }

        public int TotalDiscountAmount
        {
            get
            {
                int totalDisc = 0;
                foreach (Revenue r in this)
                {
                    totalDisc += r.TotalDiscountAmount;
                }
                return totalDisc;
            }
        }

        /// <summary>
        /// Gathers every RevenueTaxData for taxId across all revenues and sums RevenueAmount -
        /// TaxAmount + DiscountAmount as doubles; for example, 110, 10 and 5 give 105, and no match
        /// gives 0.
        /// </summary>
        public double VatRevenueBasisAmountByTaxId(int taxId)
        {
            List<RevenueTaxData> taxes = new List<RevenueTaxData>();
            this.ForEach(r => taxes.AddRange(r.Taxes.Where(t => t.TaxId == taxId)));
            return taxes.Sum(t => (double)(t.RevenueAmount - t.TaxAmount + t.DiscountAmount));
        }
    }
}
