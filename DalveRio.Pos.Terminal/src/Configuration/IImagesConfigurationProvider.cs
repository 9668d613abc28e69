/*
 * Reloadable configuration source that looks up ImageData by its integer image id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public interface IImagesConfigurationProvider : IConfigurationProvider
    {
        ImageData FindImage(int imageId);
    }
}
