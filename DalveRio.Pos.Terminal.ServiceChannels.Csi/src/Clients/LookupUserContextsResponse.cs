/*
 * Response type for the user contexts lookup, with no members beyond ServiceResponse.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class LookupUserContextsResponse : ServiceResponse
    {
    }
}
