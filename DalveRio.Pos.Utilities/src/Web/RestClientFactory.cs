/*
 * Builds RestSharp clients for a base URL, either plain or with an HTTP Basic authenticator that
 * signs each request with the given credentials.
 */
namespace DalveRio.Pos.Utilities.Web
{
    using RestSharp;
    using RestSharp.Authenticators;

    public class RestClientFactory : IRestClientFactory
    {
        public RestClient Create(string url)
        {
            return new RestClient(url);
        }

        public RestClient Create(string url, string username, string password)
        {
            return new RestClient(url) { Authenticator = new HttpBasicAuthenticator(username, password) };
        }
    }
}
