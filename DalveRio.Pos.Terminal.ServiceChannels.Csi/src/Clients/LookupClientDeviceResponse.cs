/*
 * Extends ServiceResponse with the client device DTO returned by a lookup.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class LookupClientDeviceResponse : ServiceResponse
    {
        public ClientDto ClientDevice { get; set; }
    }
}
