/*
 * Holds what is needed to reach the POS web server: base URL, tenant, context id and credentials.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class TwsConnectionProperties
    {
        public string BaseWebServerUrl { get; set; }
        public int TenantId { get; set; }

        public System.Guid ContextId { get; set; }

        public string TwsUsername { get; set; }
        public string TwsPassword { get; set; }

        /// <summary>
        /// Formats only the tenant, context id and URL, so the username and password do not appear
        /// in the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Platform context [{0},{1}].  POS web url [{2}]", TenantId, ContextId, BaseWebServerUrl);
        }
    }
}
