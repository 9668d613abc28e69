/*
 * Defines a proxy call that downloads one image library item by id, passing a username and
 * password.
 */
using DalveRio.Pos.Terminal.WebReference.TerminalConfiguration;

namespace DalveRio.Pos.Terminal.Configuration.RemoteServices
{
    public interface ITerminalConfigurationWebProxy
    {
        ImageLibraryItem DownloadImageFile(int imageId, string username, string password);
    }
}
