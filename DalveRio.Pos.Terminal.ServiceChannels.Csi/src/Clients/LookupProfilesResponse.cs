/*
 * Extends ServiceResponse with the list of profile DTOs that a profile lookup returns.
 */
using System.Collections.Generic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class LookupProfilesResponse : ServiceResponse
    {
        public List<ProfileDto> Profiles { get; set; }
    }
}
