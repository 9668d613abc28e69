/*
 * Holds one employee's tip, gratuity and service charge amounts as integers, with Total returning
 * their sum.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class EmployeeTipGratuity
    {
        public int EmployeeId { get; set; }
        public int TipAmount { get; set; }
        public int GratuityAmount { get; set; }
        public int ServiceChargeAmount { get; set; }

        public int Total
        {
            get { return TipAmount + GratuityAmount + ServiceChargeAmount; }
        }
    }
}
