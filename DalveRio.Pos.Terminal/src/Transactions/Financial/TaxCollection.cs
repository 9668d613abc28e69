/*
 * Keeps an order's taxes, with a find-or-create by configuration id and a sum over all of them.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class TaxCollection : OrderCollection<Tax>
    {
        #region Business Methods

        /// <summary>
        /// A null configuration gives null. Otherwise a linear scan returns the first tax with the
        /// same Id. Only when none matches is a new tax built from the configuration's name,
        /// percent and fixed-amount flag, with zero amounts, then appended and returned.
        /// </summary>
        public Tax FindElseAdd(Configuration.Tax taxCfg)
        {
            if (taxCfg == null)
                return null;

            for (var i = 0; i < Count; i++)
            {
                if (this[i].Id == taxCfg.Id)
                    return this[i];
            }
            var tax = new Tax
                {
                    Id = taxCfg.Id,
                    Description = taxCfg.Name,
                    Percent = taxCfg.PercentAsDecimal,
                    IsFixAmount = taxCfg.IsFixedAmount
                };
            Add(tax);

            return tax;
        }

        #endregion Business Methods

        #region Properties

        /// <summary>
        /// Total amount of taxes in collection
        /// </summary>
        public int TotalAmount
        {
            // Adds up TotalTaxAmount of every tax, so included tax counts too; an empty collection
            // gives 0.
            get
            {
                var total = 0;
                ForEach(delegate(Tax i)
                    {
                        total += i.TotalTaxAmount;
                    });
                return total;
            }
        }

        #endregion Properties
    }
}
