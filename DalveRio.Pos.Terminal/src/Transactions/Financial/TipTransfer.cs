/*
 * Records a tip and gratuity transfer involving an employee, another employee and a shift, with in
 * and out counts and amounts and a direction flag.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class TipTransfer : IFinancialTransaction
    {
        public Guid? TransactionId { get; set; }
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public byte[] LsrData { get; set; }
        public int EmployeeId { get; set; }
        public int ProfitCenterId { get; set; }
        public int MealPeriodId { get; set; }
        /// <summary>
        /// Direction flag; the in and out count and amount fields are all present whichever way it
        /// is set.
        /// </summary>
        public bool IsTransferOut { get; set; }
        public int ShiftId { get; set; }
        public int TipInCount { get; set; }
        public int TipOutCount { get; set; }
        public int TipInAmount { get; set; }
        public int TipOutAmount { get; set; }
        public int GratInAmount { get; set; }
        public int GratOutAmount { get; set; }
        public int OtherEmployeeId { get; set; }
        public DateTime TransactionDateTime { get; set; }
    }
}
