namespace DalveRio.Pos.Utilities.Web
{
    using System;
    using System.Globalization;
    using RestSharp;

    public class RestRequestFactory : IRestRequestFactory
    {
        public static RestClient CreateClient(string url, string username, string password)
        {
            return new RestClientFactory().Create(url, username, password);
        }

        public static RestRequest CreateRequest(Method method, string resource)
        {
            return new RestRequest(resource, method);
        }

        public RestRequest Create(Method method, string resource)
        {
            return CreateRequest(method, resource);
        }
    }

    public static class RestRequestExtensions
    {
        /// <summary>
        /// Asks only for what changed since the given time, as an If-Modified-Since header (RFC 1123,
        /// UTC). The header is added when the request is sent, so it takes no place in
        /// <see cref="IRestRequest.Parameters"/> and callers can keep addressing their own
        /// parameters by index. No value adds nothing.
        /// </summary>
        public static IRestRequest AddLastModified(this IRestRequest request, DateTime? lastModified)
        {
            if (!lastModified.HasValue)
            {
                return request;
            }

            var value = string.Format(CultureInfo.InvariantCulture, "{0:ddd, dd MMM yyyy HH:mm:ss} GMT", lastModified.Value.ToUniversalTime());
            var previous = request.OnBeforeRequest;
            request.OnBeforeRequest = http =>
            {
                previous?.Invoke(http);
                http.Headers.Add(new HttpHeader("If-Modified-Since", value));
            };
            return request;
        }
    }
}
