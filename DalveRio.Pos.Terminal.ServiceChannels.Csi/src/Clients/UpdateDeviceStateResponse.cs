/*
 * Response type for a device state update, with no members beyond ServiceResponse.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class UpdateDeviceStateResponse : ServiceResponse
    {
    }
}
