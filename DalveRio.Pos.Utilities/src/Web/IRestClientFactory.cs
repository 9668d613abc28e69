namespace DalveRio.Pos.Utilities.Web
{
    using RestSharp;

    /// <summary>
    /// Makes the REST clients of the configuration services, so a caller can be handed another.
    /// </summary>
    public interface IRestClientFactory
    {
        RestClient Create(string url);

        /// <summary>
        /// A client that signs every request with HTTP Basic authentication.
        /// </summary>
        RestClient Create(string url, string username, string password);
    }

    /// <summary>
    /// Makes the REST requests of the configuration services.
    /// </summary>
    public interface IRestRequestFactory
    {
        RestRequest Create(Method method, string resource);
    }
}
