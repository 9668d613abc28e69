/*
 * Defines a lookup that returns binary image data by image id.
 */
using DalveRio.Pos.Terminal.WebReference.TerminalConfiguration;

namespace DalveRio.Pos.Terminal.Configuration.RemoteServices
{
    public interface IRemoteServiceConfigurationProvider
    {
        ImageBinaryData FindImageData(int imageId);
    }
}
