/*
 * Splits financial amounts into a given number of per-server shares and totals lists of them.
 * FinancialBase holds a type, an id and an integer amount. Its SetupTeamProration scales the
 * amount once per share, then hands out the rounding leftover one unit at a time so the shares add
 * back to the original, and stores them in ServerAmounts. GratuityServiceCharge does the same for
 * its amount and three basis figures. The collections prorate every element and sum amounts into
 * long totals.
 */
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class FinancialBase : IFinancialBase
    {
        public FinancialTypes Type { get; set; }

        public int Id { get; }

        public int Amount { get; set; }

        public FinancialBase(FinancialTypes type, int id) : this(type, id, 0)
        {
        }

        public FinancialBase(FinancialTypes type, int id, int amount)
        {
            this.Type = type;
            this.Id = id;
            this.Amount = amount;
        }


        /// <summary>
        /// Per-server shares; null until SetupTeamProration runs, and replaced on each call.
        /// </summary>
        public FinancialBase[] ServerAmounts;

        /// <summary>
        /// Writes this amount scaled by factor into the target, leaving the target's type and id as
        /// they were.
        /// </summary>
        public virtual void ScaleTo(double factor, FinancialBase to)
        {
            to.Amount = this.Amount.Scale(factor);
        }

        /// <summary>
        /// Each of count shares copies type and id and gets Amount.Scale(factor). The gap between
        /// Amount and the sum of the shares is then added back one unit per share, starting with
        /// the first share and wrapping round. For example, if an amount of 100 gives shares of 33
        /// for count 3, the remainder is 1 and the first share ends at 34, so the shares total 100.
        /// A negative count makes the List constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public virtual void SetupTeamProration(int count, double factor)
        {
            List<FinancialBase> prorations = new List<FinancialBase>(count);

            for (int idx = 0; idx < count; idx++)
            {
                prorations.Add(new FinancialBase(this.Type, this.Id, this.Amount.Scale(factor)));
            }

            // Without this return, a zero count would leave the while loop below spinning, because
            // the inner loop has no share to take remainder down.
            if (prorations.Count == 0) { ServerAmounts = prorations.ToArray(); return; }
            int remainder = this.Amount - prorations.Sum(s => s.Amount);
            if (remainder != 0)
            {
                // The inner loop walks the shares in order and the outer loop restarts it until
                // remainder is zero, so when remainder exceeds count the earliest shares get the
                // extra units first.
                int sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].Amount += sign;
                        remainder -= sign;
                    }
                }
            }

            ServerAmounts = prorations.ToArray();
        }
    }

    public class GratuityServiceCharge : FinancialBase
    {
        /// <summary>
        /// Amount and the basis figures start at zero; only type, id and the restricted flag are
        /// set.
        /// </summary>
        public GratuityServiceCharge(FinancialTypes type, int id, bool isRestricted) : base(type, id, 0)
        {
            this.IsRestricted = isRestricted;
        }

        public GratuityServiceCharge(FinancialTypes type, int id, int amount, int basisSales, int basisDiscount, int basisOther, bool isRestricted) : base(type, id, amount)
        {
            this.BasisSales = basisSales;
            this.BasisDiscount = basisDiscount;
            this.BasisOther = basisOther;
            this.IsRestricted = isRestricted;
        }

        public bool IsRestricted { get; set; }
        public int BasisSales { get; set; }
        public int BasisDiscount { get; set; }
        public int BasisOther { get; set; }

        /// <summary>
        /// The target must be a GratuityServiceCharge or the cast throws InvalidCastException; the
        /// base call scales Amount, then the three basis figures are scaled the same way.
        /// </summary>
        public override void ScaleTo(double factor, FinancialBase to)
        {
            base.ScaleTo(factor, to);
            GratuityServiceCharge gsc = (GratuityServiceCharge)to;
            gsc.BasisSales = BasisSales.Scale(factor);
            gsc.BasisDiscount = BasisDiscount.Scale(factor);
            gsc.BasisOther = BasisOther.Scale(factor);
        }

        /// <summary>
        /// Subtracts each of the argument's four figures from this one in place; type, id and
        /// IsRestricted are untouched.
        /// </summary>
        public void SubtractOff(GratuityServiceCharge from)
        {
            this.Amount = this.Amount - from.Amount;
            this.BasisSales = this.BasisSales - from.BasisSales;
            this.BasisDiscount = this.BasisDiscount - from.BasisDiscount;
            this.BasisOther = this.BasisOther - from.BasisOther;
        }

        /// <summary>
        /// Works like the base version, but each share also carries the scaled basis figures and
        /// IsRestricted. The four figures are reconciled one after another, each with its own
        /// remainder, so every figure's shares sum to this charge's figure.
        /// </summary>
        public override void SetupTeamProration(int count, double factor)
        {
            List<GratuityServiceCharge> prorations = new List<GratuityServiceCharge>(count);

            for (int idx = 0; idx < count; idx++)
            {
                prorations.Add(new GratuityServiceCharge(this.Type, this.Id, this.Amount.Scale(factor), this.BasisSales.Scale(factor), this.BasisDiscount.Scale(factor), this.BasisOther.Scale(factor), this.IsRestricted));
            }

            // Same zero-count guard as the base, needed for the same reason.
            if (prorations.Count == 0) { ServerAmounts = new FinancialBase[0]; return; }
            int remainder = this.Amount - prorations.Sum(s => s.Amount);
            if (remainder != 0)
            {
                int sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].Amount += sign;
                        remainder -= sign;
                    }
                }
            }

            remainder = this.BasisSales - prorations.Sum(s => s.BasisSales);
            if (remainder != 0)
            {
                int sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].BasisSales += sign;
                        remainder -= sign;
                    }
                }
            }

            remainder = this.BasisDiscount - prorations.Sum(s => s.BasisDiscount);
            if (remainder != 0)
            {
                int sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].BasisDiscount += sign;
                        remainder -= sign;
                    }
                }
            }

            remainder = this.BasisOther - prorations.Sum(s => s.BasisOther);
            if (remainder != 0)
            {
                int sign = remainder.AdjustmentSign();
                while (remainder != 0)
                {
                    for (int idx = 0; idx < prorations.Count && remainder != 0; idx++)
                    {
                        prorations[idx].BasisOther += sign;
                        remainder -= sign;
                    }
                }
            }

            // Shares are stored as the base type, so readers must cast them back to
            // GratuityServiceCharge to reach the basis figures.
            ServerAmounts = prorations.Cast<FinancialBase>().ToArray();
        }
    }

    public class FinancialCollection<T> : List<T>
        where T : FinancialBase
    {
        /// <summary>
        /// Accumulates in a long so the sum of many int amounts cannot overflow int.
        /// </summary>
        public long TotalAmount
        {
            get
            {
                long total = 0;
                for (int idx = 0; idx < this.Count; idx++)
                {
                    total = total + this[idx].Amount;
                }
                return total;
            }
        }

        /// <summary>
        /// Calls each element's SetupTeamProration, which dispatches to the GratuityServiceCharge
        /// override for those elements.
        /// </summary>
        public virtual void SetupTeamProration(int count, double factor)
        {
            for (int idx = 0; idx < this.Count; idx++)
            {
                this[idx].SetupTeamProration(count, factor);
            }
        }
    }

    public class TaxFinancialCollection : FinancialCollection<FinancialBase>
    {
        /// <summary>
        /// Gives the same value as TotalAmount: the long sum of every entry's Amount.
        /// </summary>
        public long TotalTaxes
        {
            get
            {
                long total = 0;
                for (int idx = 0; idx < this.Count; idx++)
                {
                    total = total + this[idx].Amount;
                }
                return total;
            }
        }
    }

    public class GratuityServiceChargeCollection : FinancialCollection<GratuityServiceCharge>
    {
        /// <summary>
        /// Long sum of BasisSales over all charges, zero for an empty collection.
        /// </summary>
        public long TotalBasisSales
        {
            get
            {
                long total = 0;
                for (int idx = 0; idx < this.Count; idx++)
                {
                    total = total + this[idx].BasisSales;
                }
                return total;
            }
        }

        /// <summary>
        /// Same loop as the inherited version; each element's override already runs through virtual
        /// dispatch.
        /// </summary>
        public override void SetupTeamProration(int count, double factor)
        {
            for (int idx = 0; idx < this.Count; idx++)
            {
                this[idx].SetupTeamProration(count, factor);
            }
        }
    }
}
