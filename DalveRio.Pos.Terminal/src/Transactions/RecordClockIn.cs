/*
 * A plain record of one employee clock-in: the terminal, the LSR request type and object, employee
 * and job, profit center, card, password, POS name and labor rate.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions
{
    public class RecordClockIn
    {
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public ILsrTwsRequest LsrTwsRequest { get; set; }
        public DateTime TransactionDateTime { get; set; }
        public int EmployeeId { get; set; }
        public DateTime DateTime { get; set; }
        public int JobCodeId { get; set; }
        public int ProfitCenterId { get; set; }
        public string CardNumber { get; set; }
        public int Password { get; set; }
        public string PosName { get; set; }
        public decimal LaborRate { get; set; }
    }
}
