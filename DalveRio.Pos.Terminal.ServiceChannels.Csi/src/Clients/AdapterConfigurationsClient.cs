/*
 * Fetches a single adapter configuration by id from the configuration web service. The constructor
 * fixes the endpoint URL and the credentials once. Each Get builds a fresh client and request
 * through the injected factories and runs the call. The response then passes through the
 * status-to-exception map before the deserialized DTO is returned.
 */
using DalveRio.Pos.Utilities.Web;
using RestSharp;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class AdapterConfigurationsClient : IAdapterConfigurationsClient
    {
        readonly string _url;
        readonly string _username;
        readonly string _password;
        private IRestClientFactory _clientFactory;
        private IRestRequestFactory _requestFactory;

        public AdapterConfigurationsClient(string webServer, bool useSsl, string username, string password,
                                           IRestClientFactory clientFactory, IRestRequestFactory requestFactory)
        {
            // Like BackOfficeDataClient, webServer carries no scheme: useSsl chooses it.
            _url =
                string.Format(
                    "{0}{1}/DalveRio/Api/ConfigurationServices/AdapterConfigurations", useSsl ? "https://" : "http://", webServer);
            _username = username;
            _password = password;
            _clientFactory = clientFactory;
            _requestFactory = requestFactory;
        }

        /// <summary>
        /// Uses the default factories; the other overload accepts replacements for both.
        /// </summary>
        public AdapterConfigurationsClient(string webServer, bool useSsl, string username, string password)
            : this(webServer, useSsl, username, password, new RestClientFactory(), new RestRequestFactory())
        {
        }

        public AdapterConfigurationDto Get(int id)
        {
            // A new client is created on every call, using the URL and credentials stored by the
            // constructor.
            var client = _clientFactory.Create(_url, _username, _password);
            // The id alone is the request resource, e.g. id 7 becomes "7", resolved against the
            // base URL given to the client.
            var request = _requestFactory.Create(Method.GET, string.Format("{0}", id));

            var result = client.Execute<AdapterConfigurationDto>(request);
            HttpStatusExceptionMap.FromRestResponseType(result);

            // A 401's body deserializes into a blank DTO, so the status is mapped first; a missing
            // body then throws from FromHttpStatus, which throws for every status.
            if (result.ResponseStatus != ResponseStatus.Completed || result.Data == null)
                HttpStatusExceptionMap.FromHttpStatus(result.StatusCode);

            return result.Data;
        }
    }
}
