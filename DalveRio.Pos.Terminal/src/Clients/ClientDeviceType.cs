/*
 * Device kinds; Unknown is 0, the value an unset field holds.
 */
namespace DalveRio.Pos.Terminal.Clients
{
    public enum ClientDeviceType
    {
        Unknown = 0,
        PosTerminal,
        InterfaceServer
    }
}
