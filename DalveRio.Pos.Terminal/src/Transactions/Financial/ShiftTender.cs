/*
 * Holds one tender's shift totals: count, payment, tip, breakage, change and currency amounts, and
 * a short check count.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class ShiftTender
    {
        public int Id { get; set; }
        public int Quantity { get; set; }
        public int PaymentAmount { get; set; }
        public int TipAmount { get; set; }
        public int BreakageAmount { get; set; }
        public int ChangeAmount { get; set; }
        public int CurrencyAmount { get; set; }
        public short CheckCount { get; set; }
    }
}
