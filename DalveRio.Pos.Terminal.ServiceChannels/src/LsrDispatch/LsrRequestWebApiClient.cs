using System;
using System.Text;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.ServiceChannels.Web;

namespace DalveRio.Pos.Terminal.ServiceChannels.LsrDispatch
{
	/// <summary>
	/// Posts LSR requests to the store server's LSR web API under the server's base URL. Any
	/// failure throws, so the caller can queue the request and send it later.
	/// </summary>
	public class LsrRequestWebApiClient
	{
		private readonly string _url;
		private readonly string _basicAuthToken;

		public LsrRequestWebApiClient(string server, string username, string password)
		{
			_url = $"{server}/DalveRio/Api/LsrServices/Requests";
			_basicAuthToken = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{username}:{password}"));
		}

		public async Task SendAsync(ILsrTwsRequest request)
		{
			var content = request.CreateRequestBytes();
			using (var response = await Task.Run(() => WebRequests.PostBinary(_url, content, _basicAuthToken)))
			{
				// Any 2xx means the server took the request.
				if ((int)response.StatusCode / 100 != 2)
					HttpStatusExceptionMap.FromHttpStatus(response.StatusCode);
			}
		}
	}
}
