/*
 * Two cash log kinds stored as shorts: Withdrawal is 0 and Loan is 1.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public enum LogCashType : short
    {
        Withdrawal = 0,
        Loan = 1
    }
}
