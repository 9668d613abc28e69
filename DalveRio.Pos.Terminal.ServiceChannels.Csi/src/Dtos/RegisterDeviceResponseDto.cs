/*
 * Adds the device id that registration returns to the fields inherited from ServiceResponse.
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class RegisterDeviceResponseDto : ServiceResponse
    {
        public Guid DeviceId { get; set; }
    }
}
