/*
 * Extends ServiceResponse with the context detail returned by a lookup.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class LookupContextDetailResponse : ServiceResponse
    {
        public ContextDetail ContextDetail { get; set; }
    }
}
