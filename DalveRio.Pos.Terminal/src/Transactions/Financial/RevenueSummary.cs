/*
 * Holds sales and discount figures for one revenue entry and splits them into per-server shares. A
 * RevenueSummary wraps a Revenue for its Id and flags and keeps six integer amounts.
 * SetupTeamProration builds scaled copies through the scaling constructor, reconciles each amount
 * so the copies add back to the whole, and stores them in ServerAmounts. ServerNetSales and the
 * collection's per-server totals read ServerAmounts, so proration must run first. Equality,
 * ordering and hashing go by Id.
 */
using DalveRio.Common;
using DalveRio.Pos.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class RevenueSummary : IComparable
    {
        /// <summary>
        /// Set only by the Revenue constructor; summaries built by scaling leave it false.
        /// </summary>
        public bool IsEmptyRevenue { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public RevenueSummary(Revenue revenue)
        {
            // Only Revenue and IsEmptyRevenue are set here; the six amounts stay zero.
            // IsEmptyRevenue is true when gross minus discount is zero, for example 500 gross with
            // 500 discount.
            this.Revenue = revenue;
            IsEmptyRevenue = (revenue.TotalGrossRevenueAmount - revenue.TotalDiscountAmount) == 0;
        }

        /// <summary>
        /// Copies the six amounts scaled by factor. Revenue is left unset, so Id, the flags and
        /// Id-based comparison cannot be read from a summary built this way.
        /// </summary>
        public RevenueSummary(RevenueSummary revenue, double factor)
        {
            this.Sales = revenue.Sales.Scale(factor);
            this.Sales_TaxIncluded = revenue.Sales_TaxIncluded.Scale(factor);
            this.Sales_NotTaxIncluded = revenue.Sales_NotTaxIncluded.Scale(factor);
            this.Discount = revenue.Discount.Scale(factor);
            this.Discount_NotTaxIncluded = revenue.Discount_NotTaxIncluded.Scale(factor);
            this.Discount_TaxIncluded = revenue.Discount_TaxIncluded.Scale(factor); ;
        }

        public Revenue Revenue { get; }

        /// <summary>
        /// Property
        /// </summary>
        public int Id
        {
            get { return this.Revenue.Id; }
        }

        /// <summary>
        /// Property
        /// </summary>
        public bool IrsAllocable
        {
            get { return this.Revenue.IsIRSAllocable; }
        }

        /// <summary>
        /// Property
        /// </summary>
        public bool IsRestricted
        {
            get { return this.Revenue.IsRestricted; }
        }

        /// <summary>
        /// Each of these six amounts is scaled, subtracted and prorated independently of the
        /// others.
        /// </summary>
        public int Sales;
        public int Discount;
        public int Sales_NotTaxIncluded;
        public int Sales_TaxIncluded;
        public int Discount_NotTaxIncluded;
        public int Discount_TaxIncluded;

        /// <summary>
        /// Per-server shares, null until SetupTeamProration runs; ServerNetSales and the
        /// collection's per-server totals index into this array.
        /// </summary>
        public RevenueSummary[] ServerAmounts;

        /// <summary>
        /// Fills the target's six amounts with this summary's amounts scaled by factor; the
        /// target's Revenue is untouched.
        /// </summary>
        public void ScaleTo(double factor, RevenueSummary to)
        {
            to.Sales = this.Sales.Scale(factor);
            to.Discount = this.Discount.Scale(factor);
            to.Sales_NotTaxIncluded = this.Sales_NotTaxIncluded.Scale(factor);
            to.Sales_TaxIncluded = this.Sales_TaxIncluded.Scale(factor);
            to.Discount_NotTaxIncluded = this.Discount_NotTaxIncluded.Scale(factor);
            to.Discount_TaxIncluded = this.Discount_TaxIncluded.Scale(factor);
        }

        /// <summary>
        /// Subtracts the argument's six amounts from this summary in place, field by field.
        /// </summary>
        public void SubtractOff(RevenueSummary from)
        {
            this.Sales = this.Sales - from.Sales;
            this.Discount = this.Discount - from.Discount;
            this.Sales_NotTaxIncluded = this.Sales_NotTaxIncluded - from.Sales_NotTaxIncluded;
            this.Sales_TaxIncluded = this.Sales_TaxIncluded - from.Sales_TaxIncluded;
            this.Discount_NotTaxIncluded = this.Discount_NotTaxIncluded - from.Discount_NotTaxIncluded;
            this.Discount_TaxIncluded = this.Discount_TaxIncluded - from.Discount_TaxIncluded;
        }

        /// <summary>
        /// Equality goes by Id through CompareTo. An int equal to Id therefore compares equal, and
        /// an object of any other type throws ArgumentException instead of returning false.
        /// </summary>
        public override bool Equals(object rhs)
        {
            if (rhs == null) { return false; }
            return (this.CompareTo(rhs) == 0);
        }

        /// <summary>
        /// Hashes by Id to match the Id-based Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        /// <summary>
        /// A summary ranks above null, and the same reference gives 0 without reading Id. For
        /// example, Id 5 against a summary with Id 7, or against the int 7, returns -1.
        /// </summary>
        public int CompareTo(object rhs)
        {
            if (rhs == null) { return 1; }
            if (this == rhs) { return 0; }
            // The -1 starting value is always overwritten, or the method throws before it is read.
            int rhsId = -1;
            if (rhs is int)
            {
                rhsId = (int)rhs;
            }
            else
            {
                RevenueSummary revenue = rhs as RevenueSummary;
                if (revenue != null)
                {
                    rhsId = revenue.Id;
                }
                else
                {
                    throw new ArgumentException(string.Format("can't compare type of {0} to type RevenueSummary", rhs.GetType().Name));
                }
            }
            if (this.Id > rhsId)
                return 1;
            else if (this.Id < rhsId)
                return -1;
            return 0;
        }

        /// <summary>
        /// Creates count scaled copies of this summary. Then, for each of the six amounts, it adds
        /// the gap between this summary's figure and the copies' sum back one unit per copy,
        /// starting with the first copy, until the gap is used up. For example, Sales of 100 split
        /// into three copies of 33 leaves 1, so copy 0 gets 34. The copies carry no Revenue.
        /// </summary>
        public void SetupTeamProration(int count, double factor)
        {
            List<RevenueSummary> prorations = new List<RevenueSummary>(count);

            for (int idx = 0; idx < count; idx++)
            {
                prorations.Add(new RevenueSummary(this, factor));
            }

            // Needed before the remainder loops: with no copies the inner loop never runs, so
            // remainder could never reach zero.
            if (prorations.Count == 0) { this.ServerAmounts = prorations.ToArray(); return; }
            int remainder = Sales - prorations.Sum(s => s.Sales);
            // Shared by all six passes and reassigned in each pass from that pass's remainder.
            int sign;
            if (remainder != 0)
            {
                sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].Sales += sign;
                        remainder -= sign;
                    }
                }
            }

            remainder = Sales_TaxIncluded - prorations.Sum(s => s.Sales_TaxIncluded);
            if (remainder != 0)
            {
                sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].Sales_TaxIncluded += sign;
                        remainder -= sign;
                    }
                }
            }

            remainder = Sales_NotTaxIncluded - prorations.Sum(s => s.Sales_NotTaxIncluded);
            if (remainder != 0)
            {
                sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].Sales_NotTaxIncluded += sign;
                        remainder -= sign;
                    }
                }
            }

            remainder = Discount - prorations.Sum(s => s.Discount);
            if (remainder != 0)
            {
                sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].Discount += sign;
                        remainder -= sign;
                    }
                }
            }

            remainder = Discount_NotTaxIncluded - prorations.Sum(s => s.Discount_NotTaxIncluded);
            if (remainder != 0)
            {
                sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].Discount_NotTaxIncluded += sign;
                        remainder -= sign;
                    }
                }
            }

            remainder = Discount_TaxIncluded - prorations.Sum(s => s.Discount_TaxIncluded);
            if (remainder != 0)
            {
                sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].Discount_TaxIncluded += sign;
                        remainder -= sign;
                    }
                }
            }

            this.ServerAmounts = prorations.ToArray();
        }

        /// <summary>
        /// Net sales of share idx, computed as Sales minus Discount in int and then widened to
        /// long. idx must be below the count last passed to SetupTeamProration. For example, Sales
        /// 450 and Discount 50 yield 400.
        /// </summary>
        public long ServerNetSales(int idx)
        {
            return (this.ServerAmounts[idx].Sales - this.ServerAmounts[idx].Discount);
        }

    }

    public class RevenueSummaryCollection : List<RevenueSummary>
    {
        /// <summary>
        /// Prorates every summary with the same count and factor, which the per-server totals below
        /// rely on.
        /// </summary>
        public void SetupTeamProration(int count, double factor)
        {
            for (int idx = 0; idx < this.Count; idx++)
            {
                this[idx].SetupTeamProration(count, factor);
            }
        }

        /// <summary>
        /// Long sum of Sales over all summaries, with discounts not subtracted.
        /// </summary>
        public long TotalRevenue
        {
            get
            {
                long total = 0;
                for (int idx = 0; idx < this.Count; idx++)
                {
                    total = total + this[idx].Sales;
                }
                return total;
            }
        }

        public long TotalDiscounts
        {
            get
            {
                long total = 0;
                for (int idx = 0; idx < this.Count; idx++)
                {
                    total = total + this[idx].Discount;
                }
                return total;
            }
        }
        /// <summary>
        /// Sums share idx's Sales across summaries. Every summary must have been prorated with a
        /// count above idx, or ServerAmounts is null or too short.
        /// </summary>
        public long TotalServerSales(int idx)
        {
            long total = 0;
            for (int i = 0; i < this.Count; i++)
            {
                total += this[i].ServerAmounts[idx].Sales;
            }
            return total;
        }

        public long TotalServerDiscounts(int idx)
        {
            long total = 0;
            for (int i = 0; i < this.Count; i++)
            {
                total += this[i].ServerAmounts[idx].Discount;
            }
            return total;
        }

        /// <summary>
        /// Equals TotalServerSales(idx) minus TotalServerDiscounts(idx), built from each summary's
        /// ServerNetSales.
        /// </summary>
        public long TotalServerNetSales(int idx)
        {
            long total = 0;
            for (int i = 0; i < this.Count; i++)
            {
                total += this[i].ServerNetSales(idx);
            }
            return total;
        }
    }
}
