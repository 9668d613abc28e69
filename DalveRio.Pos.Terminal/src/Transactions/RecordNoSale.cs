/*
 * A plain record of a no-sale event, with its cashier and terminal shift data, meal period, profit
 * center and the LSR request it belongs to.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class RecordNoSale
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public EmployeeShiftData CashierShift { get; set; }
        public TerminalShiftData TerminalShift { get; set; }
        public DateTime TransactionDateTime { get; set; }
        public int MealPeriodId { get; set; }
        public int ProfitCenterId { get; set; }
    }
}
