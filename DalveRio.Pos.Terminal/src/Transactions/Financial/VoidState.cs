/*
 * Void states numbered implicitly from zero, Normal 0 through Return 3.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public enum VoidState
    {
        Normal = 0,
        Voided,
        Refund,
        Return
    }
}
