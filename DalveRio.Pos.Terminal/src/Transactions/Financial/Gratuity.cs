using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class Gratuity : IConfigurationObject
    {
        /// <summary>
        /// These two ids are never zeroed by the gratuity collection's ZeroAmounts.
        /// </summary>
        public const int OpenGratuityId = 101;
        public const int OpenServiceChargeId = 102;
        private bool _isRestricted = true;

        public Gratuity()
        {
            // Starts with an empty tax list so the fiscal methods can read Taxes without a null
            // check.
            Taxes = new List<EntityTaxData>(0);
        }

        public int Id { get; set; }
        public int Amount { get; set; }               
        public int BasisRevenueAmount { get; set; }
        public int BasisDiscountAmount { get; set; }
        public int BasisOtherAmount { get; set; }
        public int AllocatedEmployeeId { get; set; }
        /// <summary>
        /// A list containing the convenience amount and taxes for a given gratuity object (if taxes are supported on the premises)
        /// </summary>
        public List<EntityTaxData> Taxes { get; set; }
        public bool IsPayout { get; set; }
        public bool IsServiceCharge { get; set; }
        public bool IsRemoved { get; set; }

        /// <summary>
        /// Not to be confused with IsRestrictedActive or IsRestrictedInactive. This property was simply kept the same from the 4.3 codebase.
        /// If a gratuity is Restricted, then no other gratuities can be added to the order.
        /// If a gratuity is being added, but IsRestricted is false, then all other gratuities that are not restricted will remain on the cehck as well.
        /// </summary>
        public bool IsRestricted
        {
            get { return _isRestricted; }
            set { _isRestricted = value; }
        }

        public bool IsIrsNonAllocable { get; set; }
        public int CategoryId { get; set; }
        public GratuityAllocationType AllocateType { get; set; }
        public string Description { get; set; }
        public bool IsFixedAmount { get; set; }

        /// <summary>
        /// In VAT mode the fiscal amount is the sum received across taxes; otherwise it is Amount
        /// converted from pennies.
        /// </summary>
        public double GetFiscalAmount(Order order)
        {
            return order.IsVatMode ? Taxes.Sum(t => t.ReceivedAmount) : (double)MoneyTools.PenniesToDecimal(Amount, order.CurrencyDivisor);
        }

        /// <summary>
        /// The basis is the received amount less its tax; outside VAT mode, or when no tax has the
        /// id, it is zero.
        /// </summary>
        public double GetFiscalTaxBasisByTaxId(Order order, int taxId)
        {
            if (order.IsVatMode == false)
            {
                return 0;
            }
            EntityTaxData tax = Taxes.FirstOrDefault(t => t.TaxId == taxId);
            if (tax == null) return 0;
            return tax.ReceivedAmount - tax.TaxAmount;
        }

        /// <summary>
        /// Returns the tax of the first entry with the id, or zero when there is none or when not
        /// in VAT mode.
        /// </summary>
        public double GetFiscalTaxTaxId(Order order, int taxId)
        {
            if (order.IsVatMode == false)
            {
                return 0;
            }
            EntityTaxData tax = Taxes.FirstOrDefault(t => t.TaxId == taxId);
            if (tax == null) return 0;
            return tax.TaxAmount;
        }
    }
}
