/*
 * Collects the amounts for one payment posting in nine lists of id and amount pairs. The lists are
 * split by revenue, discount, tax, tax-included revenue, revenue tax, service charge, gratuity and
 * their taxes.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions.Financial.ProportionalPayments
{
    public class BinData
    {
        /// <summary>
        /// Every list starts empty, so callers can add to any of them right away; the public
        /// setters can still replace a list, null included.
        /// </summary>
        public BinData()
        {
            Revenues = new List<BinDataObject>();
            Discounts = new List<BinDataObject>();
            Taxes = new List<BinDataObject>();
            RevenuesTaxIncludedAmounts = new List<BinDataObject>();
            RevenueTaxAmounts = new List<BinDataObject>();
            ServiceCharges = new List<BinDataObject>();
            Gratuities = new List<BinDataObject>();
            ServiceChargeTaxes = new List<BinDataObject>();
            GratuityTaxes = new List<BinDataObject>();
        }

        public List<BinDataObject> Revenues { get; set; }
        public List<BinDataObject> Discounts { get; set; }
        public List<BinDataObject> Taxes { get; set; }
        public List<BinDataObject> RevenuesTaxIncludedAmounts { get; set; }
        public List<BinDataObject> RevenueTaxAmounts { get; set; }
        public List<BinDataObject> ServiceCharges { get; set; }
        public List<BinDataObject> ServiceChargeTaxes { get; set; } 
        public List<BinDataObject> Gratuities { get; set; }
        public List<BinDataObject> GratuityTaxes { get; set; }
    }
}
