/*
 * Discounts on an order keep integer totals in minor units and an open amount that is either a
 * scaled percentage or a money amount in pennies; DiscountCollection sums and clears totals across
 * them.
 */
using System.Xml.Serialization;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class Discount : IConfigurationObject
    {
        public int Id { get; set; }

        /// <summary>
        /// Excluded from XML serialization, so it is not written out or read back with the rest of
        /// the discount.
        /// </summary>
        [XmlIgnore]
        public int SequenceId { get; set; }

        public int TotalAmount { get; set; }

        public int OpenAmount { get; set; }

        /// <summary>
        /// A stored percentage of 12500 reads as 0.125 when isTerminalOption374 is set and as 125.0
        /// otherwise; non-percent amounts come back unchanged, still in pennies.
        /// </summary>
        public double GetCorrectedOpenAmount(bool isPercent, bool isTerminalOption374, int currencyDivisor)
        {
            if (isPercent)
                return isTerminalOption374 ? (this.OpenAmount / 100000.0) : (this.OpenAmount / 100.0);
            return this.OpenAmount;
        }

        /// <summary>
        /// Percentages are scaled by 1000 under isTerminalOption374 (12.5 becomes 12500) and
        /// otherwise kept whole, where the int cast drops the fraction (12.5 becomes 12); money
        /// goes to pennies through MoneyTools.
        /// </summary>
        public void SetOpenAmount(decimal amount, bool isPercent, bool isTerminalOption374, int currencyDivisor)
        {
            if (isPercent)
                this.OpenAmount = (int)(amount * (isTerminalOption374 ? 1000 : 1));
            else this.OpenAmount = (int)MoneyTools.DecimalToPennies(amount, currencyDivisor);
        }

        public int TotalTaxIncludedAmount { get; set; }

        public int TotalItems { get; set; }

        public bool IsTaxGross { get; set; }

        public bool IsHardCheck { get; set; }

        public int EmployeeId { get; set; }

        public string Description { get; set; }

        public string SKU { get; set; }

        public string ExtraData { get; set; }
    }

    public class DiscountCollection : OrderCollection<Discount>
    {
        /// <summary>
        /// Recomputed on each read as the sum of every discount's TotalAmount; an empty collection
        /// gives 0.
        /// </summary>
        public int TotalAmount
        {
            get
            {
                int total = 0;
                ForEach(delegate(Discount i)
                            {
                                total += i.TotalAmount;
                            });
                return total;
            }
        }

        /// <summary>
        /// Clears only the two total fields; the open amount and other data stay as they are.
        /// </summary>
        public void ZeroAmounts()
        {
            foreach (var discount in this)
            {
                discount.TotalAmount = 0;
                discount.TotalTaxIncludedAmount = 0;
            }
        }
    }
}
