/*
 * Response type for the interface-server profile lookup, with no members beyond ServiceResponse.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class LookupInterfaceServerProfilesResponse : ServiceResponse
    {
    }
}
