/*
 * Reads back-office context data and the single sign-on flag from the configuration services API.
 * One authenticated RestClient is built in the constructor and shared by all three GET calls, each
 * naming its resource relative to that base URL. The two data calls map HTTP failures to
 * exceptions; the SSO call does not, and reads the plain response text instead.
 */
using System.Collections.Generic;
using DalveRio.Pos.Utilities.Web;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using RestSharp;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class BackOfficeDataClient : IBackOfficeDataClient
    {
        readonly RestClient _client;

        public BackOfficeDataClient(string webServer, bool useSsl, string username, string password)
        {
            var url = string.Format("{0}{1}/DalveRio/Api/ConfigurationServices", useSsl ? "https://" : "http://", webServer);
            _client = RestRequestFactory.CreateClient(url, username, password);
        }

        public List<Context> GetAvailableContexts()
        {
            var request = new RestRequest("UserContexts", Method.GET);
            var response = _client.Execute<List<Context>>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            return response.Data;
        }

        public ContextDetail GetContextDetail(int customerId, int enterpriseId, int storeId)
        {
            var request = new RestRequest("ContextDetail", Method.GET);
            // The three ids go in the query string, e.g. ?customerId=1&enterpriseId=2&storeId=3.
            request.AddQueryParameter("customerId", customerId.ToString());
            request.AddQueryParameter("enterpriseId", enterpriseId.ToString());
            request.AddQueryParameter("storeId", storeId.ToString());
            var response = _client.Execute<ContextDetail>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            return response.Data;
        }

        public bool GetSsoStatus()
        {
            var request = new RestRequest("Sso", Method.GET);
            var response = _client.Execute(request);
            var ssoStatus = false;

            // TryParse accepts only "true" or "false", ignoring case and surrounding whitespace;
            // any other body, including an error page or null content, leaves the result false.
            bool.TryParse(response.Content, out ssoStatus);

            return ssoStatus;
        }
    }
}
