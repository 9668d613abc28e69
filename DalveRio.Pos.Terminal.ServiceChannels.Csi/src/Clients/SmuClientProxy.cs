/*
 * Wraps a RestSharp client for the ConfigurationServices API to look up one store terminal and to
 * post status and item-change payloads. The constructor fixes the base URL, credentials and
 * optional timeout once. Each call then builds its own request against that shared client and
 * checks the HTTP status. Any status not handled explicitly is turned into an exception from
 * HttpStatusExceptionMap and thrown.
 */
using System.Linq;
using System.Net;
using DalveRio.Pos.Utilities.Web;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using RestSharp;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class SmuClientProxy : ISmuClientProxy
    {
        readonly RestClient _restClient;

        public SmuClientProxy(string webServer, bool useSsl, string username, string password, int requestTimeout = 0)
        {
            var baseUrlTemplate = "{0}{1}/DalveRio/Api/ConfigurationServices";
            var baseUrl = string.Format(baseUrlTemplate, useSsl ? "https://" : "http://", webServer);

            _restClient = RestRequestFactory.CreateClient(baseUrl, username, password);
            // A timeout of zero or less leaves the client's own default in place.
            if (requestTimeout > 0)
            {
                _restClient.Timeout = requestTimeout;
            }
        }

        public TerminalDto GetStoreTerminal(int terminalId)
        {
            var restRequest = new RestRequest("Terminals");
            restRequest.AddQueryParameter("terminalId", terminalId.ToString());

            var response =_restClient.Execute<List<TerminalDto>>(restRequest);
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    // This returns null when the server sends an empty list, so callers must
                    // handle a missing terminal.
                    return response.Data.FirstOrDefault();
                default:
                    throw HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }

        public SmuSubmitStatusResponse SubmitStatus(SubmitSmuStatusRequest status)
        {
            var restRequest = new RestRequest("Smu/Status", Method.POST);
            restRequest.AddJsonBody(status);
            var response = _restClient.Execute<SmuSubmitStatusResponse>(restRequest);
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    return response.Data;
                // A 404 is reported to the caller as a null result rather than an exception.
                case HttpStatusCode.NotFound:
                    return null;
                default:
                    throw HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }

        public void UploadItem86Changes(Smu86ItemChangesRequest changes)
        {
            var restRequest = new RestRequest("Smu/Item86Changes", Method.POST);
            restRequest.AddJsonBody(changes);
            // Only the status code is checked, and the deserialized body is discarded.
            var response = _restClient.Execute<SmuSubmitStatusResponse>(restRequest);
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    return;
                default:
                    throw HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
            }
        }
    }
}
