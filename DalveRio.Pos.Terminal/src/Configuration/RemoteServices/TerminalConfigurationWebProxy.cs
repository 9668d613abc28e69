using DalveRio.Pos.Terminal.WebReference.TerminalConfiguration;


namespace DalveRio.Pos.Terminal.Configuration.RemoteServices
{
    /// <summary>
    /// This class is used to wrap the web services and allow for easier testing.
    /// </summary>
    public class TerminalConfigurationWebProxy : ITerminalConfigurationWebProxy
    {
        /// <summary>
        /// {0} takes http or https (UseSsl), {1} the API server address.
        /// </summary>
        private const string WebServiceUrl = @"{0}://{1}/DalveRio/WebServices/eRevelationTerminalWebServices/TerminalConfiguration.asmx";

        private readonly TerminalInstanceAttributes _terminalAttributes;

        private TerminalConfiguration _terminalConfiguration;

        public TerminalConfigurationWebProxy(TerminalInstanceAttributes terminalAttributes)
        {
            _terminalConfiguration = new TerminalConfiguration();
            _terminalAttributes = terminalAttributes;
        }

        public ImageLibraryItem DownloadImageFile(int imageId, string username, string password)
        {
            // The URL is set on each call, so a changed ApiServer applies to the next download.
            _terminalConfiguration.Url = string.Format(WebServiceUrl, _terminalAttributes.UseSsl ? "https" : "http", _terminalAttributes.ApiServer);
            return _terminalConfiguration.DownloadImageFile(imageId, username, password);

        }



    }
}
