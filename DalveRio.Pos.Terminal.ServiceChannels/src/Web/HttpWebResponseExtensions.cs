/*
 * Copies an HttpWebResponse's content type, headers and status into a WebResponse<T>.
 */
using System.IO;
using System.Net;

namespace DalveRio.Pos.Terminal.ServiceChannels.Web
{
	public static class HttpWebResponseExtensions
	{
		public static WebResponse<TResponse> CreateWebResponse<TResponse>(this HttpWebResponse response)
		{
			var result = new WebResponse<TResponse>
			{
				ContentType = response.ContentType,
				Headers = response.Headers,
				StatusCode = response.StatusCode,
				StatusDescription = response.StatusDescription
			};

			// The body is read to a string only for 200 OK. For other statuses RawServerResponse
			// stays null. Reading disposes the response stream, so the body cannot be read a
			// second time.
			if (result.StatusCode == HttpStatusCode.OK)
			{
				using (Stream serverResponseStream = response.GetResponseStream())
				{
					using (StreamReader streamReader = new StreamReader(serverResponseStream))
					{
						result.RawServerResponse = streamReader.ReadToEnd();
					}
				}
			}

			return result;
		}
	}
}
