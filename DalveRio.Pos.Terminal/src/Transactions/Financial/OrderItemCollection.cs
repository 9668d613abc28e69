/*
 * Sums quantities and prices over order items split into three disjoint groups: returns (any item
 * with IsReturn, voided or not), voids (voided items that are not returns) and regular items
 * (neither). Each property walks the whole collection on every read, and nothing is cached.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class OrderItemCollection : OrderCollection<OrderItem>
    {
        /// <summary>
        /// Voided items that are also returns are left out here and counted under ReturnQuantity
        /// instead; IsVoid holds for VoidId 1 through 253.
        /// </summary>
        public int VoidQuantity
        {
            get
            {
                var totalQty = 0;

                foreach (OrderItem item in this)
                {
                    if (item.IsVoid && !item.IsReturn)
                    {
                        totalQty += item.Quantity;
                    }
                }

                return totalQty;
            }
        }

        public int RegularQuantity
        {
            get
            {
                var totalQty = 0;

                foreach (OrderItem item in this)
                {
                    if (!item.IsVoid && !item.IsReturn)
                    {
                        totalQty += item.Quantity;
                    }
                }

                return totalQty;
            }
        }

        public int ReturnQuantity
        {
            get
            {
                var totalQty = 0;

                foreach (OrderItem item in this)
                {
                    if (item.IsReturn)
                    {
                        totalQty += item.Quantity;
                    }
                }

                return totalQty;
            }
        }

        /// <summary>
        /// Adds each return's unit Price, not Price times Quantity: a return priced 250 with
        /// Quantity 2 adds 250. TotalRegularPrice and TotalVoidPrice sum the same way.
        /// </summary>
        public long TotalReturnPrice
        {
            get
            {
                var total = 0;

                foreach (OrderItem item in this)
                {
                    if (item.IsReturn)
                    {
                        total += item.Price;
                    }
                }

                return total;
            }
        }

        public long TotalRegularPrice
        {
            get
            {
                var total = 0;

                foreach (OrderItem item in this)
                {
                    if (!item.IsVoid && !item.IsReturn)
                    {
                        total += item.Price;
                    }
                }

                return total;
            }
        }

        /// <summary>
        /// Unlike TotalVoidPrice, this adds PriceNet times Quantity through
        /// TotalGrossRevenueAmount, ignoring weight: PriceNet 400 with Quantity 3 adds 1200.
        /// </summary>
        public long TotalVoidRevenueAmount
        {
            get
            {
                var total = 0;

                foreach (OrderItem item in this)
                {
                    if (item.IsVoid && !item.IsReturn)
                    {
                        total += item.TotalGrossRevenueAmount;
                    }
                }

                return total;
            }
        }

        public long TotalVoidPrice
        {
            get
            {
                var total = 0;

                foreach (OrderItem item in this)
                {
                    if (item.IsVoid && !item.IsReturn)
                    {
                        total += item.Price;
                    }
                }

                return total;
            }
        }
    }
}
