/*
 * Fetches an image from the terminal configuration web service through an
 * ITerminalConfigurationWebProxy. It signs in with the store credentials held in
 * TerminalInstanceAttributes and copies the reply into an ImageBinaryData. Both collaborators are
 * passed in through the constructor and are not replaced afterwards.
 */
namespace DalveRio.Pos.Terminal.Configuration.RemoteServices
{
    public class WebServiceConfigurationProvider : IRemoteServiceConfigurationProvider
    {
        private readonly TerminalInstanceAttributes _terminalAttributes;
        private readonly ITerminalConfigurationWebProxy _terminalConfigurationWebProxy;

        public WebServiceConfigurationProvider(TerminalInstanceAttributes terminalAttributes, ITerminalConfigurationWebProxy terminalConfigurationWebProxy)
        {
            _terminalAttributes = terminalAttributes;
            _terminalConfigurationWebProxy = terminalConfigurationWebProxy;
        }

        /// <summary>
        /// Returns null when the proxy returns nothing; otherwise it copies ID, Name and Image
        /// across. Proxy exceptions pass through uncaught, and
        /// ImagesConfigurationProvider.FindImage translates them for its callers.
        /// </summary>
        public ImageBinaryData FindImageData(int imageId)
        {
            var terminalImageData = _terminalConfigurationWebProxy.DownloadImageFile(imageId, _terminalAttributes.StoreCredentialUsername,
                                                                            _terminalAttributes.StoreCredenitalPassword);
            var imageData = new ImageBinaryData();

            if (terminalImageData != null)
            {
                imageData.Id = terminalImageData.ID;
                imageData.Name = terminalImageData.Name;
                imageData.Bytes = terminalImageData.Image;

                return imageData;
            }

            return null;
        }
    }
}
