/*
 * Exposes a financial entry's settable type, read-only id and integer amount.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public interface IFinancialBase
    {
        FinancialTypes Type { get; set; }
        
        int Id { get; }
        
        int Amount { get; }
    }
}
