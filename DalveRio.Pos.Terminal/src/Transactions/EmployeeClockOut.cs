/*
 * Identifies an employee clocking out, with job code and profit center.
 */
namespace DalveRio.Pos.Terminal.Transactions
{
    public class EmployeeClockOut
    {
        public int EmployeeId { get; set; }
        public int JobCodeId { get; set; }
        public int ProfitCenterId { get; set; }
    }
}
