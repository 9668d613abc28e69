/*
 * Pairs discount ids with amounts and builds per-server tip views of an order.
 * EmployeePaymentSummary walks the order's servers and wraps each one, together with the order, in
 * an EmployeeInfo, whose TipAmount is computed from the order's payments on every read.
 * EmployeeInfoCollection keeps such objects in an untyped list and casts them on the way out.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class DiscountInfo : IConfigurationObject
    {
        public int Id { get; set; }
        public int Amount { get; set; }
    }

    public class DiscountInfoCollection : OrderCollection<DiscountInfo>
    {
        
    }

    public class EmployeeInfo
    {
        private Server employee;
        Order order = null;
        public EmployeeInfo(Server emp, Order order)
        {
            employee = emp;
            this.order = order;
        }

        /// <summary>
        /// Adds the TipAmount of every payment in the order on each read; for example, tips of 200
        /// and 150 give 350.
        /// </summary>
        public int TipAmount
        {
            get
            {
                int total = 0;
                foreach (Payment payment in order.Payments)
                {
                    total += payment.TipAmount;
                }
                return(total);
            }
        }
    }

    public class EmployeePaymentSummary
    {
        private Order order;
        public EmployeeInfo[] Employees;

        public EmployeePaymentSummary(Order theOrder)
        {
            order = theOrder;
            // The array is sized from Servers.Count, so it matches the servers the loop below
            // visits, in their enumeration order.
            Employees = new EmployeeInfo[order.Servers.Count];

            int counter = 0;
            foreach (Server e in order.Servers)
            {
                Employees[counter++] = new EmployeeInfo(e, order);
            }
        }
    }

    public class EmployeeInfoCollection
    {
        private System.Collections.ArrayList list;

        public EmployeeInfoCollection()
        {
            list = new System.Collections.ArrayList();
        }

        public void Add(EmployeeInfo val)
        {
            list.Add(val);
        }

        public int Count
        {
            get
            {
                return (list.Count);
            }
        }

        public EmployeeInfo this[int i]
        {
            get
            {
                // Casts the stored object back; ArrayList throws ArgumentOutOfRangeException for
                // an index outside 0..Count-1.
                return ((EmployeeInfo)list[i]);
            }
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

    }
}
