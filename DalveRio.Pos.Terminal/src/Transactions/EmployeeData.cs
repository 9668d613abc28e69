/*
 * EmployeeData carries an employee's id, card number, numeric password and PosName. EmployeeStatus
 * adds clock-in details (time, job code, profit center, reason, terminal) plus a default table
 * layout, a tip carrying flag and a labor rate.
 */
namespace DalveRio.Pos.Terminal.Transactions
{
    public class EmployeeData
    {
        public int EmployeeId { get; set; }
        public string CardNumber { get; set; }
        public int Password { get; set; }
        public string PosName { get; set; }
    }

    public class EmployeeStatus : EmployeeData
    {
        /// <summary>
        /// Nullable, so a missing clock-in time is null rather than DateTime.MinValue.
        /// </summary>
        public System.DateTime? ClockInDateTime { get; set; }
        public int ClockInJobCodeId { get; set; }
        public int ClockInProfitCenterId { get; set; }
        public int ClockInReasonId { get; set; }
        public int ClockInTerminalId { get; set; }
        public int DefaultTableLayoutId { get; set; }
        public bool DoCarryTips { get; set; }
        public decimal LaborRate { get; set; }
    }
}
