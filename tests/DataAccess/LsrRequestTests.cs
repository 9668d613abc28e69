/*
 * Builds one employee-card request, checks its packed byte layout, then posts it through
 * LsrRequestWebApiClient to a local server. The second test compares what the server stored with a
 * fresh CreateRequestBytes call, so it relies on the same request always packing to the same
 * bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.ServiceChannels;
using DalveRio.Pos.Terminal.ServiceChannels.LsrDispatch;
using DalveRio.Pos.Terminal.ServiceChannels.Tsi;
using DalveRio.Tests.ServiceChannels;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DalveRio.Tests.DataAccess
{
    public class LsrRequestTests
    {
        static LsrTwsRequest CardRequest()
        {
            var request = new LsrTwsRequest(LsrRequestType.POST_EMP_CARD);
            request.Header.SetStoreAuthCode("AUTH-1");
            request.Header.ClientId = 7;
            request.Payload = new EMP_CARD_DATA { emp_id = 1234, term_id = 7, alpha_card_id = "998877" }.Serialize();
            return request;
        }

        [Fact]
        public void Request_bytes_are_the_packed_header_then_the_card_payload()
        {
            var bytes = CardRequest().CreateRequestBytes();

            // 44 header bytes (type 4, client id 4, auth code 32, payload length 4) plus the
            // 56-byte card payload (emp_id 4, term_id 2, alpha_card_id 50) give 100.
            Assert.Equal(44 + 56, bytes.Length);
            Assert.Equal((int)LsrRequestType.POST_EMP_CARD, BitConverter.ToInt32(bytes, 0));
            Assert.Equal(7, BitConverter.ToInt32(bytes, 4));
            // The auth code fills a fixed 32-byte ASCII field padded with NUL bytes, so the
            // padding is trimmed before comparing.
            Assert.Equal("AUTH-1", Encoding.ASCII.GetString(bytes, 8, 32).TrimEnd('\0'));
            Assert.Equal(56, BitConverter.ToInt32(bytes, 40));
            Assert.Equal(1234, BitConverter.ToInt32(bytes, 44));
            Assert.Equal(7, BitConverter.ToInt16(bytes, 48));
            Assert.Equal("998877", Encoding.ASCII.GetString(bytes, 50, 50).TrimEnd('\0'));
        }

        [Fact]
        public void Request_is_posted_to_the_server_and_a_refused_post_throws()
        {
            using (var s = new StandIn())
            {
                var request = CardRequest();

                // GetAwaiter().GetResult() rethrows the task's own exception rather than an
                // AggregateException, which lets Assert.Throws below see TwsUnauthorizedException.
                new LsrRequestWebApiClient(s.Url, StandIn.User, StandIn.Password).SendAsync(request).GetAwaiter().GetResult();

                // The server keeps each request it accepts as a Base64 string in a JSON array;
                // Single asserts that exactly one post was stored.
                var stored = JArray.Parse(File.ReadAllText(Path.Combine(s.Data, "LsrServices", "Requests.json")));
                Assert.Equal(request.CreateRequestBytes(), Convert.FromBase64String((string)stored.Single()));
                Assert.Throws<TwsUnauthorizedException>(() =>
                    new LsrRequestWebApiClient(s.Url, StandIn.User, "wrong").SendAsync(request).GetAwaiter().GetResult());
            }
        }
    }
}
