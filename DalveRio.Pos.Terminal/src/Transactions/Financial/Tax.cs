/*
 * Holds one tax's amounts on an order, split into amounts added on top and amounts included in
 * prices, with VAT values kept as doubles. The fiscal methods use the VAT doubles or the integer
 * totals depending on the order's VAT mode. EntityTaxData works the basis back out of a received
 * amount.
 */
using System;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class Tax : IConfigurationObject
    {
        #region Properties

        public int Id { get; set; }

        public int TaxAmount { get; set; }
        public int TaxAmountTaxIncluded { get; set; }
        /// <summary>
        /// Tax added on top plus tax included in prices, for example 80 + 20 = 100.
        /// </summary>
        public int TotalTaxAmount { get { return TaxAmount + TaxAmountTaxIncluded; } }

        public int BasisAmount { get; set; }
        public int BasisAmountTaxIncluded { get; set; }
        /// <summary>
        /// The same split for the taxable basis: 1000 + 250 gives 1250.
        /// </summary>
        public int TotalBasisAmount { get { return BasisAmount + BasisAmountTaxIncluded; } }

        public int DiscountAmount { get; set; }
        public int GratuityAmount { get; set; }
        public int ServiceChargeAmount { get; set; }
        public int CompoundAmount { get; set; }

        public int ActualSalesBasisAmount { get; set; }
        public int ActualGratuityServicesBasisAmount { get; set; }

        public double VatGrossRevenueAmount { get; set; }
        public double VatDiscountAmount { get; set; }

        public double VatGratuityAmount { get; set; }

        public double VatTaxAmount { get; set; }

        /// <summary>
        /// Gross plus discount minus tax, for example 121 + 0 - 21 = 100.
        /// </summary>
        public double VatBasisAmount
        {
            get { return VatGrossRevenueAmount + VatDiscountAmount - VatTaxAmount; }
        }

        /// <summary>
        /// In VAT mode this ignores the stored basis and instead sums, for this tax's Id, the basis
        /// each gratuity, service charge and item reports, then rounds the sum to the enterprise's
        /// decimal digits. Otherwise it converts TotalBasisAmount using the order's
        /// CurrencyDivisor.
        /// </summary>
        public double GetFiscalTaxableBasis(Order order)
        {
            if (order.IsVatMode)
            {
                double basis = 0;

                order.Gratuities.ForEach(g => { basis += g.GetFiscalTaxBasisByTaxId(order, Id); });
                order.ServiceCharges.ForEach(g => { basis += g.GetFiscalTaxBasisByTaxId(order, Id); });

                order.Items.ForEach(i =>
                {
                    basis += i.GetFiscalTaxBasisByTaxId(order, Id);
                });

                return Math.Round(basis, (int)order.EnterpriseDecimalDigits);
            }
            return (double)MoneyTools.PenniesToDecimal(TotalBasisAmount, order.CurrencyDivisor);
        }

        /// <summary>
        /// In VAT mode it returns VatTaxAmount rounded to the enterprise's decimal digits;
        /// otherwise it converts TotalTaxAmount using the order's CurrencyDivisor.
        /// </summary>
        public double GetFiscalTaxAmount(Order order)
        {
            if (order.IsVatMode)
            {
                double taxAmount = VatTaxAmount;

                return Math.Round(taxAmount, (int)order.EnterpriseDecimalDigits);
            }
            return MoneyTools.PenniesToDouble(TotalTaxAmount, order.CurrencyDivisor);
        }

        #region IConfigurationObject

        public bool IsFixAmount { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Fractional value (ex: 9% = 0.09)
        /// </summary>
        public double Percent { get; set; }

        #endregion IConfigurationObject

        #endregion Properties
    }

    public class EntityTaxData
    {
        #region Properties

        public int TaxId { get; set; }
        public double TaxAmount { get; set; }
        public double ReceivedAmount { get; set; }
        public double DiscountAmount { get; set; }
        /// <summary>
        /// Received amount less tax plus discount, for example 115 - 15 + 5 = 105.
        /// </summary>
        public double TaxBasisAmount { get { return ReceivedAmount - TaxAmount + DiscountAmount; } }

        #endregion Properties
    }
}
