/*
 * Records a tip and gratuity payout as a financial transaction: the cashier paying, the server
 * paid, meal period, profit center, paid amounts and time.
 */
using System;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class TipPayout : IFinancialTransaction
    {
        public Guid? TransactionId { get; set; }
        public int TerminalId { get; set; }
        public LsrRequestType LsrType { get; set; }
        public byte[] LsrData { get; set; }
		public int CashierId { get; set; }
        public int ServerId { get; set; }
        public int MealPeriodId { get; set; }
        public int ProfitCenterId { get; set; }
        public int TipsPaidAmount { get; set; }
        public int GratuityPaidAmount { get; set; }
        public DateTime TransactionDateTime { get; set; }
    }
}
