/*
 * Order item states numbered implicitly from zero, Normal 0 through CheckVoid 4.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public enum OrderItemState
    {
        Normal = 0,
        CheckRefund,
        Return,
        Void,
        CheckVoid
    }
}
