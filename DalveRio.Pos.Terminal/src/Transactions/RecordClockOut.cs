/*
 * A plain record of one employee clock-out, with its clock-in and clock-out times, job, profit
 * center, reason and the LSR request it belongs to.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class RecordClockOut
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }

        public DateTime ClockInDateTime { get; set; }
        public int EmployeeId { get; set; }
        public DateTime ClockOutDateTime { get; set; }
        public int JobCodeId { get; set; }
        public int ProfitCenterId { get; set; }
        public int Reason { get; set; }
        public DateTime TransactionDateTime { get; set; }
    }
}
