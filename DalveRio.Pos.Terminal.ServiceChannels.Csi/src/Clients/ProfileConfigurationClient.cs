/*
 * Wraps the terminal's calls to the configuration service's REST endpoints. The constructor fixes
 * one base URL and one credential pair. Each method then pairs a client from the client factory
 * with a request from the request factory, adds query parameters, headers or a JSON body, executes
 * it and shapes the result. Two calls use a client built from the URL alone, while the rest pass
 * the stored username and password. Failure handling varies by method: some return the raw
 * IRestResponse for the caller to inspect, some run the response through HttpStatusExceptionMap
 * before returning the deserialized data, and a few turn particular statuses into null, false or
 * an empty list. The only shared state is the read-only fields set at construction, so no call
 * depends on an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.DomainObjects.SMU;
using DalveRio.Pos.Utilities.Web;
using RestSharp;

#nullable enable

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    /// <summary>
    /// Terminal-side client for the configuration service; every call builds a fresh RestClient
    /// from the factory, so no connection or credential state is kept between calls.
    /// </summary>
    public class ProfileConfigurationClient : IProfileConfigurationClient
    {
        /// <summary>
        /// Computed once in the constructor and handed to every client, so each endpoint path below
        /// is a resource relative to it; "Devices/Register", for example, sits under the
        /// ConfigurationServices segment.
        /// </summary>
        private readonly string _baseUrl;
        /// <summary>
        /// Passed to the factory on every call except GetAvailableClientVersion and GetApiVersion,
        /// which use the URL-only overload.
        /// </summary>
        private readonly string _username;
        private readonly string _password;
        private readonly IRestClientFactory _clientFactory;
        private readonly IRestRequestFactory _requestFactory;

        /// <summary>
        /// The factories are injectable so requests can be checked without a live server; the
        /// shorter constructor supplies the default ones.
        /// </summary>
        public ProfileConfigurationClient(string webServer, bool useSsl, string twsUsername, string twsPassword, IRestClientFactory clientFactory, IRestRequestFactory requestFactory)
        {
            if(!webServer.StartsWith("http://") &&
                !webServer.StartsWith("https://"))
            {
                _baseUrl = $"{(useSsl ? "https://" : "http://")}{webServer}/DalveRio/Api/ConfigurationServices";
            }
            else
            {
                _baseUrl = $"{webServer}/DalveRio/Api/ConfigurationServices";
            }
                
            // Stored as given, with no null or empty check; they reach the server only when a
            // client is created.
            _username = twsUsername;
            _password = twsPassword;

            // Neither factory is null-checked, so a null would surface only on the first call that
            // uses it.
            _clientFactory = clientFactory;
            _requestFactory = requestFactory;
        }

        public ProfileConfigurationClient(string webServer, bool useSsl, string twsUsername, string twsPassword)
            : this(webServer, useSsl, twsUsername, twsPassword, new RestClientFactory(), new RestRequestFactory())
        {
        }

        /// <summary>
        /// Uses a client built without credentials, so this call is made anonymously.
        /// </summary>
        public List<string> GetAvailableClientVersion()
        {
            RestClient client = _clientFactory.Create(_baseUrl);
            RestRequest request = _requestFactory.Create(Method.GET, "AvailableClientVersions");
            // No status is checked here, so a failed request or an undeserializable body reaches
            // the caller as a null list rather than as an exception.
            return client.Execute<List<string>>(request).Data;
        }

        /// <summary>
        /// The raw response is returned without any check, so the caller must read ResponseStatus
        /// and StatusCode itself; GetTerminalProfiles and GetInterfaceServerProfiles follow the
        /// same pattern.
        /// </summary>
        public IRestResponse GetUserContexts()
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request = _requestFactory.Create(Method.GET, "UserContexts");
            return client.Execute(request);
        }
        
        /// <summary>
        /// Returns null on any transport failure or any status other than 200, rather than
        /// throwing, so callers must null-check.
        /// </summary>
        public byte[]? GetProfileFile(int profileId, ProfileFileType fileType)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            var request = _requestFactory.Create(Method.GET, $"Profiles/File");
            request.AddQueryParameter("profileId", profileId.ToString());
            // The enum is sent by its member name, since ToString on an enum yields the name
            // rather than the number.
            request.AddQueryParameter("fileType", fileType.ToString());
            var response = client.Execute(request);

            // Both tests are needed. ResponseStatus catches transport failures such as timeouts,
            // where StatusCode holds no server answer, and StatusCode rejects error statuses on
            // requests that did complete.
            if (response.ResponseStatus == ResponseStatus.Completed && response.StatusCode == HttpStatusCode.OK)
            {
                return response.RawBytes;
            }

            return null;
        }

        public IRestResponse GetTerminalProfiles()
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request = _requestFactory.Create(Method.GET, "TerminalProfiles");
            return client.Execute(request);
        }

        public IRestResponse GetInterfaceServerProfiles()
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request = _requestFactory.Create(Method.GET, "InterfaceServerProfiles");
            return client.Execute(request);
        }

        public RegisterDeviceResponseDto RegisterDevice(RegisterDeviceRequestDto registrationInfo)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request = _requestFactory.Create(Method.POST, "Devices/Register");
            // The request DTO is serialized as the JSON body of the POST.
            request.AddJsonBody(registrationInfo);
            IRestResponse<RegisterDeviceResponseDto> response = client.Execute<RegisterDeviceResponseDto>(request);
            // The response is checked by the map first, and only a response that gets past this
            // call reaches the null-body test below.
            HttpStatusExceptionMap.FromRestResponseType(response);

            // A missing body is mapped from the HTTP status, which throws for every status.
            if (response.Data == null)
                HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);

            return response.Data;
        }

        /// <summary>
        /// Only 202 Accepted counts as success; a 200 or any other status returns false.
        /// </summary>
        public bool UploadDiagnosticLog(DiagnocticDataDto diagnosticData, SoftwareManagementUploadType type)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request =
                _requestFactory.Create(Method.POST, $"Devices/{diagnosticData.DeviceID}/UploadLog/?type={type}");
            request.AddJsonBody(diagnosticData);
            // The body is deserialized into HttpResponse, but only the status code is read
            // afterwards.
            IRestResponse<HttpResponse> response = client.Execute<HttpResponse>(request);

            if (response.StatusCode == HttpStatusCode.Accepted)
                return true;
            return false;
        }
        
        public void UploadDiagnosticZip(Guid deviceId, DiagnosticZipDataDto data, SoftwareManagementUploadType type)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request =
                _requestFactory.Create(Method.POST, $"Devices/{deviceId}/DiagnosticsZip/?type={type}");
            request.AddJsonBody(data);
            IRestResponse<HttpResponse> response = client.Execute<HttpResponse>(request);
            // Nothing is returned, so the map call is the only place the upload's outcome is acted
            // on.
            HttpStatusExceptionMap.FromRestResponseType(response);
        }

        /// <summary>
        /// Returns null for any non-throwing status other than 200.
        /// </summary>
        public ClientDto GetDeviceState(Guid deviceId)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request = _requestFactory.Create(Method.GET, $"Devices/{deviceId}");
            var response = client.Execute<ClientDto>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);

            // The map runs first, so this test only decides between data and null for statuses it
            // let through.
            if (response.StatusCode == HttpStatusCode.OK)
                return response.Data;
            return null;
        }

        [Obsolete]
        public ClientCommandResponse UpdateDeviceState(UpdateDeviceSoftwareStatusRequest deviceState)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request = _requestFactory.Create(Method.POST, $"Devices/{deviceState.DeviceId}/UpdateDeviceStatus");
            request.AddJsonBody(deviceState);
            
            var response = client.Execute<ClientCommandResponse>(request);
            // Uses FromRestResponse, the check the untyped calls also use, rather than
            // FromRestResponseType as on the other typed responses.
            HttpStatusExceptionMap.FromRestResponse(response);

            return response.Data;
        }
        
        /// <summary>
        /// Same body and response check as UpdateDeviceState; only the UpdateDeviceStatusV2 path
        /// differs.
        /// </summary>
        public ClientCommandResponse UpdateDeviceStateV2(UpdateDeviceSoftwareStatusRequest deviceState)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request = _requestFactory.Create(Method.POST, $"Devices/{deviceState.DeviceId}/UpdateDeviceStatusV2");
            request.AddJsonBody(deviceState);
            
            var response = client.Execute<ClientCommandResponse>(request);
            HttpStatusExceptionMap.FromRestResponse(response);

            return response.Data;
        }
        
        public ContextDetail GetContextDetail()
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            var request = _requestFactory.Create(Method.GET, "DeviceContext");
            var response = client.Execute<ContextDetail>(request);

            HttpStatusExceptionMap.FromRestResponseType(response);

            // There is no status test of its own, so any response the map lets through is passed
            // on as deserialized, which can be null.
            return response.Data;
        }

        public List<ProfileDto> GetAllProfiles()
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            var request = _requestFactory.Create(Method.GET, "Profiles");
            var response = client.Execute<List<ProfileDto>>(request);

            // As with the context detail, Data is returned unchecked once the map has seen the
            // response.
            HttpStatusExceptionMap.FromRestResponseType(response);

            return response.Data;
        }

        public UpdateDeviceCommandStatusResponse UpdateDeviceCommandStatus(Guid deviceId, UpdateDeviceCommandStatusRequest commandStatus)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            // The device id goes in the path while the status itself travels in the JSON body.
            RestRequest request = _requestFactory.Create(Method.POST, $"Devices/{deviceId}/UpdateCommandStatus");
            request.AddJsonBody(commandStatus);

            var response = client.Execute<UpdateDeviceCommandStatusResponse>(request);

            HttpStatusExceptionMap.FromRestResponseType(response);

            return response.Data;
        }

        public ClientCommandResponse GetDeviceCommands(Guid deviceId)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            RestRequest request = _requestFactory.Create(Method.GET, $"Devices/{deviceId}/Commands");
            
            var response = client.Execute<ClientCommandResponse>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            // Returned unchecked after the map call, like the other typed GETs.
            return response.Data;
        }
        
        public List<ProfileFileDto> GetFiles(int profileId, DateTimeOffset lastConfigurationLoadTime)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            // The profile id is placed in the path here, unlike GetProfileFile, which sends it as
            // a query parameter.
            var request = _requestFactory.Create(Method.GET, $"Profiles/{profileId}/Files");

            // The header uses the RFC 1123 layout in invariant culture on the UTC time, so a local
            // 14:00 at +02:00 is sent as "... 12:00:00 GMT" regardless of terminal locale.
            request.AddHeader(
                "If-Modified-Since",
                string.Format(CultureInfo.InvariantCulture, "{0:ddd, dd MMM yyyy HH:mm:ss} GMT", lastConfigurationLoadTime.UtcDateTime)
            );

            // The same If-Modified-Since header is sent on every call, so passing the time of the
            // last successful load limits the list to newer files.
            var response = client.Execute<List<ProfileFileDto>>(request);
            HttpStatusExceptionMap.FromRestResponseType(response);
            // A non-200 that does not throw, such as 304 Not Modified, yields an empty list,
            // meaning nothing changed since the given time.
            return response.StatusCode == HttpStatusCode.OK ? response.Data : new List<ProfileFileDto>();
        }

        public byte[] GetFile(int fileId)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            var request = _requestFactory.Create(Method.GET, $"Files/{fileId}");
            // The untyped Execute keeps the body as bytes. RawBytes is returned after the map
            // check with no 200 test, unlike GetProfileFile, which returns null on a non-200.
            var response = client.Execute(request);
            HttpStatusExceptionMap.FromRestResponse(response);
            return response.RawBytes;
        }

        public void DeleteRegistration(Guid deviceId)
        {
            RestClient client = _clientFactory.Create(_baseUrl, _username, _password);
            var request = _requestFactory.Create(Method.DELETE, $"Devices/{deviceId}");
            // The response is deserialized as ServiceResponse, but the data is discarded and only
            // the map check matters.
            var response = client.Execute<ServiceResponse>(request);
            HttpStatusExceptionMap.FromRestResponse(response);
        }

        /// <summary>
        /// Like the client version list, the API version is read without credentials, and the raw
        /// body text is returned.
        /// </summary>
        public string GetApiVersion()
        {
            RestClient client = _clientFactory.Create(_baseUrl);
            var request = _requestFactory.Create(Method.GET, "Version");
            var response = client.Execute(request);
            HttpStatusExceptionMap.FromRestResponse(response);
            // Content is the whole body as a string, returned without parsing.
            return response.Content;
        }



    }
}
