/*
 * Order statuses stored as bytes; 0 through 5 are consecutive, and Delivery jumps to 20.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public enum OrderStatus : byte
    {
        Open = 0,
        Closed = 1,
        Void = 2,
        Saved = 3,
        Tendering = 4,
        Recalling = 5,
        Delivery = 20,
    }
}
