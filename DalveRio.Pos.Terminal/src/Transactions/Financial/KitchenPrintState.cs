/*
 * Kitchen print states stored as bytes; values 0 to 2 and 10 to 13 are used, leaving 3 to 9
 * unassigned.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public enum KitchenPrintState : byte
    {
        Held = (byte) 0,

        NotHeld = (byte) 1,

        AlreadyFired = (byte) 2, // sent to kitchen already

        Pending = (byte) 10,

        DoNotPrintOrCombo = (byte) 11,
        NA = (byte) 12,
        NewCanceled = (byte) 13
    }
}
