/*
 * Keeps the gratuities and service charges on an order and adds each configured gratuity at most
 * once. ZeroAmounts clears the computed amounts but keeps the open gratuity and the open service
 * charge, and VatGratuityBasisAmountByTaxId sums the taxable basis for one tax.
 */
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Utilities;
using GratuityCategory = DalveRio.Pos.Terminal.Configuration.GratuityCategory;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class GratuityCollection : OrderCollection<Gratuity>
    {
        /// <summary>
        /// Returns the first entry whose Id matches the configured gratuity; otherwise it creates
        /// one carrying the category id, service-charge flag and payout flag, appends it and
        /// returns it with Amount still zero.
        /// </summary>
        public Gratuity FindElseAdd(GratuityCategory category, Configuration.Gratuity gratuityCfg)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].Id == gratuityCfg.Id)
                    return this[i];
            }

            var result = new Gratuity
                             {
                                 Id = gratuityCfg.Id,
                                 CategoryId = category.Id,
                                 IsServiceCharge = category.IsServicesCharge,
                                 IsPayout = gratuityCfg.IsPayoutAtTerminal
                             };

            Add(result);
            return result;
        }

        /// <summary>
        /// Recomputed on each read by adding every gratuity's Amount; an empty collection gives 0.
        /// </summary>
        public int TotalChargeAmount
        {
            get
            {
                var total = 0;
                ForEach(delegate(Gratuity i)
                            {
                                total += i.Amount;
                            });
                return total;
            }
        }

        /// <summary>
        /// Only the amount and the three basis amounts are reset; Taxes and the flags are left
        /// untouched.
        /// </summary>
        public void ZeroAmounts(Order order)
        {
            foreach (var gratuity in this)
            {
                //Never zero out open gratuity or service charge
                if (gratuity.Id != Gratuity.OpenGratuityId && gratuity.Id != Gratuity.OpenServiceChargeId)
                {
                    gratuity.Amount = 0;
                    gratuity.BasisDiscountAmount = 0;
                    gratuity.BasisOtherAmount = 0;
                    gratuity.BasisRevenueAmount = 0;
                }
            }
        }

        /// <summary>
        /// Gathers the matching tax entries from every gratuity and sums received minus tax; for
        /// example, 10.0 received with 1.5 tax gives 8.5, and no match gives 0.
        /// </summary>
        public double VatGratuityBasisAmountByTaxId(int taxId)
        {
            List<EntityTaxData> taxes = new List<EntityTaxData>();
            ForEach(g => taxes.AddRange(g.Taxes.Where(t => t.TaxId == taxId)));
            return taxes.Sum(t => t.ReceivedAmount - t.TaxAmount);
        }
    }
}
