/*
 * Declares no members of its own and only carries ConfigurationServiceResponse under this type
 * name.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class UpdateDeviceCommandStatusResponse : ConfigurationServiceResponse
    {
    }
}
