/*
 * Names the three recipient kinds, numbered 0 to 2.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi
{
    public enum RecipientType
    {
        Server = 0,
        Cashier = 1,
        Employee = 2,
    }
}
