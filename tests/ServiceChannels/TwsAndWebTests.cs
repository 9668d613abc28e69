/*
 * Exercises the terminal's service channels against a StandIn enterprise server that each test
 * instance starts on its own loopback port and data folder, and that Dispose shuts down and
 * deletes. Each test first writes the data files the server reads with Put. It then calls the
 * server through the SOAP proxies, the configuration clients or the static WebRequests helpers,
 * and checks the results or the exceptions they map to. xUnit builds a new class instance for each
 * test, so no files or server state carry over between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration.RemoteServices;
using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using TWSAuthentication = DalveRio.Pos.Terminal.ServiceChannels.TwsAuthenticationService.TWSAuthentication;
using DalveRio.Pos.Terminal.ServiceChannels.Web;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DalveRio.Tests.ServiceChannels
{
    public class TwsAndWebTests : IDisposable
    {
        /// <summary>
        /// Created once per test, and its constructor starts the server, so every test runs against
        /// a fresh server and an empty data folder.
        /// </summary>
        readonly StandIn _s = new StandIn();

        public void Dispose() => _s.Dispose();

        [Fact]
        public void Tws_authentication_over_soap_refuses_a_wrong_password()
        {
            // StoreID 3, StoreName Main, en-US and ControlId 9 here are the values the asserts
            // below expect back from the store context call.
            _s.Put("Tws/GetStoreContext.json", "{'CustomerID':1,'StoreID':3,'SupportedLanguages':['en-US'],'StoreName':'Main','EntAllowOverrideControls':[{'AllowOverrideFlag':true,'FormId':4,'ControlId':9}]}");
            var tws = new TWSAuthentication { Url = _s.Url + "/DalveRio/WebServices/eRevelationTerminalWebServices/TWSAuthentication.asmx" };

            Assert.True(tws.TWSAuthenticate(StandIn.User, StandIn.Password));
            // A wrong password makes TWSAuthenticate return false, while TWSGetStoreContext with
            // the same password surfaces as a SoapException instead.
            Assert.False(tws.TWSAuthenticate(StandIn.User, "wrong"));
            var context = tws.TWSGetStoreContext(StandIn.User, StandIn.Password);
            Assert.Equal((3, "Main", "en-US"), (context.StoreID, context.StoreName, context.SupportedLanguages.Single()));
            Assert.Equal(9, context.EntAllowOverrideControls.Single().ControlId);
            Assert.Throws<SoapException>(() => tws.TWSGetStoreContext(StandIn.User, "wrong"));
        }

        [Fact]
        public void Images_download_over_soap_and_a_missing_one_reads_as_null()
        {
            _s.Put("Images/7.png", "PNG");
            // ApiServer takes the host without a scheme, and the password goes in
            // StoreCredenitalPassword, spelled as the property is declared.
            var attributes = new TerminalInstanceAttributes { ApiServer = _s.Host, StoreCredentialUsername = StandIn.User, StoreCredenitalPassword = StandIn.Password };
            var provider = new WebServiceConfigurationProvider(attributes, new TerminalConfigurationWebProxy(attributes));

            Assert.Equal("PNG", Encoding.ASCII.GetString(provider.FindImageData(7).Bytes));
            // Image 8 has no file in the data folder, and the provider is expected to return null
            // rather than throw.
            Assert.Null(provider.FindImageData(8));
        }

        [Fact]
        public void Http_failures_map_to_the_project_exceptions()
        {
            // FromHttpStatus throws rather than returns: 503 maps to ServerNotAvailableException
            // and 408 to TimeoutException.
            Assert.Throws<ServerNotAvailableException>(() => HttpStatusExceptionMap.FromHttpStatus(HttpStatusCode.ServiceUnavailable));
            Assert.Throws<TimeoutException>(() => HttpStatusExceptionMap.FromHttpStatus(HttpStatusCode.RequestTimeout));
            // Each client built with the wrong password is expected to surface the server's
            // refusal as TwsUnauthorizedException, including a call made through the caching
            // repository.
            Assert.Throws<TwsUnauthorizedException>(() => new ProfileConfigurationClient(_s.Host, false, StandIn.User, "wrong").GetFile(1));
            Assert.Throws<TwsUnauthorizedException>(() => new SmuClientProxy(_s.Host, false, StandIn.User, "wrong").GetStoreTerminal(1));
            Assert.Throws<TwsUnauthorizedException>(() => new TerminalConfigurationClient(_s.Host, false, StandIn.User, "wrong").GetJobCodes(null));
            Assert.Throws<TwsUnauthorizedException>(() => new ProfileConfigurationClient(_s.Host, false, StandIn.User, "wrong").RegisterDevice(new RegisterDeviceRequestDto()));
            Assert.Throws<TwsUnauthorizedException>(() => new CacheableAdapterConfigurationRepository(new AdapterConfigurationsClient(_s.Host, false, StandIn.User, "wrong")).GetAdapterConfiguration(50, 4));
            // Nothing is expected to listen on loopback port 1, so the refused connection maps to
            // ServerNotAvailableException.
            Assert.Throws<ServerNotAvailableException>(() => new ProfileConfigurationClient("127.0.0.1:1", false, StandIn.User, StandIn.Password).GetFile(1));
        }

        [Fact]
        public async Task Web_requests_get_post_patch_binary_and_download()
        {
            // The token is the base64 of the UTF-8 bytes of user, colon, password, and is passed
            // to every authorised call below.
            var token = Convert.ToBase64String(Encoding.UTF8.GetBytes(StandIn.User + ":" + StandIn.Password));
            var api = _s.Url + "/DalveRio/Api/ConfigurationServices/";
            _s.Put("UserContexts.json", "[{'StoreId':3}]");
            _s.Put("Install/Clients/ClientDownloadManifest.xml", "<Manifest/>");

            // The GET deserializes the UserContexts.json list written above into Context objects,
            // so StoreId 3 comes back.
            Assert.Equal(3, (await WebRequests.GetAsync<List<Context>>(api + "UserContexts", token)).ServerResponse.Single().StoreId);
            string id;
            // The register POST returns a raw response whose JSON body carries the new DeviceId.
            // That id addresses the PATCH and the upload below, so the registration has to come
            // first.
            using (var posted = await WebRequests.PostAsync(api + "Devices/Register", new RegisterDeviceRequestDto { IpAddress = "10.0.0.5" }, token))
                id = (string)JObject.Parse(new StreamReader(posted.GetResponseStream()).ReadToEnd())["DeviceId"];
            var patched = await WebRequests.PatchAsync<ClientDto>(api + "Devices/" + id, new { CurrentVersion = "5.2" }, token);
            Assert.Equal(("10.0.0.5", "5.2"), (patched.ServerResponse.IpAddress, patched.ServerResponse.CurrentVersion));
            // The binary log upload is expected to answer 202 Accepted.
            using (var binary = WebRequests.PostBinary(api + $"Devices/{id}/UploadLog?type=Zip", new byte[] { 1, 2 }, token))
                Assert.Equal(HttpStatusCode.Accepted, binary.StatusCode);
            var file = Path.Combine(_s.Data, "Downloads", "manifest.xml");
            await WebRequests.DownloadFileAsync(_s.Url + "/DalveRio/Install/Clients/ClientDownloadManifest.xml", file);
            Assert.Equal("<Manifest/>", File.ReadAllText(file));
            // Without a token, the GET returns a result whose StatusCode is 401 instead of
            // throwing.
            Assert.Equal(HttpStatusCode.Unauthorized, (await WebRequests.GetAsync<List<Context>>(api + "UserContexts")).StatusCode);
        }
    }
}
