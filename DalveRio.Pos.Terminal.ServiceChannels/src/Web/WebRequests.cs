/*
 * Static helpers that send HTTP GET, POST and PATCH requests through HttpWebRequest and download
 * files with WebClient. Each helper can add a Basic Authorization header built from a token. The
 * raw helpers return the HttpWebResponse even for error statuses, because a WebException that
 * carries a response is caught and that response is returned. Only failures with no response are
 * rethrown. The typed GetAsync and PatchAsync call the raw helpers, convert the reply through
 * CreateWebResponse, and report problems through ErrorMessage instead of throwing. POST and PATCH
 * bodies are serialized to JSON with Json.NET.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Policy;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DalveRio.Pos.Terminal.ServiceChannels.Web
{
	/// <summary>
	/// Provides static functions to make web requests.
	/// </summary>
	public static class WebRequests
	{
		/// <summary>
		/// Make an HttpWebRequest to the specified URL.
		/// </summary>
		/// <returns>An HttpWebResponse.</returns>
		public static async Task<HttpWebResponse> GetAsync( string url, string basicAuthToken = null )
		{
			var request = HttpWebRequest.CreateHttp( url );
			request.Method = HttpMethod.Get.ToString();
			if ( basicAuthToken != null )
			{
				// The token is placed after "Basic " exactly as given; no encoding is applied
				// here.
				request.Headers.Add( HttpRequestHeader.Authorization, $"Basic {basicAuthToken}" );
			}
			try
			{
				var serverResponse = await request.GetResponseAsync();
				// The as cast yields null, rather than throwing, if the reply is not an
				// HttpWebResponse.
				return serverResponse as HttpWebResponse;
			}
			catch ( WebException ex )
			{
				// HTTP error statuses such as 404 or 500 arrive as a WebException that has a
				// response, and returning that response lets the caller read the status.
				// Connection, DNS or timeout failures have no response and are rethrown.
				var httpResponse = ex.Response as HttpWebResponse;
				if ( httpResponse != null ) return httpResponse;
				throw;
			}
		}

		public static async Task<WebResponse<TResponse>> GetAsync<TResponse>( string url, string basicAuthToken = null )
		{
			HttpWebResponse serverResponse;
			try
			{
				// Any exception from the raw call becomes a result with only ErrorMessage set.
				// StatusCode then keeps its default value of 0.
				serverResponse = await GetAsync(url, basicAuthToken);
			}
			catch ( Exception ex )
			{
				return new WebResponse<TResponse>
				{
					ErrorMessage = ex.Message
				};
			}

			var result = serverResponse.CreateWebResponse<TResponse>();
			// For any status other than 200, the response is closed and returned with ErrorMessage
			// still null, so Successful reports true. Callers must also check StatusCode.
			if (result.StatusCode != HttpStatusCode.OK)
			{
				serverResponse?.Close();
				return result;
			}

			// attempt to deserialize server response
			try
			{
				// The content type is matched case-insensitively by substring. "application/json;
				// charset=utf-8" passes, while "text/html" produces an ErrorMessage and no
				// deserialization.
				if ( !serverResponse.ContentType.ToLower().Contains( "application/json" ) )
				{
					result.ErrorMessage =
						$"Server did not return data in expected format.  Expected application/json, received {serverResponse.ContentType}";
					return result;
				}
				// CreateWebResponse has already read the body into RawServerResponse, so
				// deserialization works from that string and not from the stream.
				result.ServerResponse = JsonConvert.DeserializeObject<TResponse>(result.RawServerResponse);
			}
			catch ( Exception ex )
			{
				// Json.NET errors are reported through ErrorMessage. RawServerResponse keeps the
				// body so it can be inspected.
				result.ErrorMessage = $"Failed to deserialize server response. {ex.Message}";
				return result;
			}
			return result;
		}

		/// <summary>
		/// Make an HttpWebRequest to the specified URL.
		/// </summary>
		/// <returns>An HttpWebResponse.</returns>
		public static async Task<HttpWebResponse> PostAsync( string url, object content = null, string basicAuthToken = null )
		{
			var request = HttpWebRequest.CreateHttp( url );
			request.Method = HttpMethod.Post.ToString();
			request.Accept = "application/json";
			request.ContentType = "application/json";
			if ( basicAuthToken != null )
				request.Headers.Add( HttpRequestHeader.Authorization, $"Basic {basicAuthToken}" );

			// With no content, ContentLength is set to 0 and an empty POST is sent without opening
			// the request stream.
			if ( content == null )
				request.ContentLength = 0;
			else
			{
				// The body is serialized before the stream is opened. Disposing the writer flushes
				// and closes the request stream, which must happen before GetResponseAsync sends
				// the request.
				var contentString = JsonConvert.SerializeObject(content);
				using ( var requestStream = await request.GetRequestStreamAsync() )
				{
					// A StreamWriter created without an encoding writes UTF-8 without a byte-order
					// mark.
					using ( StreamWriter streamWriter = new StreamWriter( requestStream ) )
					{
						await streamWriter.WriteAsync( contentString );
					}
				}
			}
			try
			{
				var serverResponse = await request.GetResponseAsync();
				return serverResponse as HttpWebResponse;
			}
			catch ( WebException ex )
			{
				var httpResponse = ex.Response as HttpWebResponse;
				if ( httpResponse != null ) return httpResponse;
				throw;
			}
		}

		/// <summary>
		/// Synchronous counterpart that posts raw bytes as application/octet-stream. Error statuses
		/// come back the same way as in the async helpers.
		/// </summary>
		public static HttpWebResponse PostBinary( string url, byte[] content = null, string basicAuthToken = null )
		{
			var request = HttpWebRequest.CreateHttp( url );
			request.Method = HttpMethod.Post.ToString();
			request.Accept = "application/octet-stream";
			request.ContentType = "application/octet-stream";
			if ( basicAuthToken != null )
				request.Headers.Add( HttpRequestHeader.Authorization, $"Basic {basicAuthToken}" );

			if ( content == null )
				request.ContentLength = 0;
			else
			{
				using ( var requestStream = request.GetRequestStream() )
				{
					requestStream.Write( content, 0, content.Length );
				}
			}
			try
			{
				var serverResponse = request.GetResponse();
				return serverResponse as HttpWebResponse;
			}
			catch ( WebException ex )
			{
				var httpResponse = ex.Response as HttpWebResponse;
				if ( httpResponse != null ) return httpResponse;
				throw;
			}
		}

		/// <summary>
		/// Make an HttpWebRequest to the specified URL.
		/// </summary>
		/// <returns>An HttpWebResponse.</returns>
		public static async Task<HttpWebResponse> PatchAsync( string url, object content = null, string basicAuthToken = null )
		{
			var request = HttpWebRequest.CreateHttp( url );
			// Body handling and error handling match PostAsync; only the method differs.
			request.Method = "PATCH";
			request.Accept = "application/json";
			request.ContentType = "application/json";
			if ( basicAuthToken != null )
				request.Headers.Add( HttpRequestHeader.Authorization, $"Basic {basicAuthToken}" );

			if ( content == null )
				request.ContentLength = 0;
			else
			{
				var contentString = JsonConvert.SerializeObject(content);
				using ( var requestStream = await request.GetRequestStreamAsync() )
				{
					using ( StreamWriter streamWriter = new StreamWriter( requestStream ) )
					{
						await streamWriter.WriteAsync( contentString );
					}
				}
			}
			try
			{
				var serverResponse = await request.GetResponseAsync();
				return serverResponse as HttpWebResponse;
			}
			catch ( WebException ex )
			{
				var httpResponse = ex.Response as HttpWebResponse;
				if ( httpResponse != null ) return httpResponse;
				throw;
			}
		}

		/// <summary>
		/// Same result handling as the typed GetAsync. Exceptions and unexpected content become
		/// ErrorMessage, and non-200 statuses return with ErrorMessage null.
		/// </summary>
		public static async Task<WebResponse<TResponse>> PatchAsync<TResponse>( string url, object content = null, string basicAuthToken = null )
		{
			HttpWebResponse serverResponse;
			try
			{
				serverResponse = await PatchAsync(url, content, basicAuthToken);
			}
			catch (Exception ex)
			{
				return new WebResponse<TResponse>
				{
					ErrorMessage = ex.Message
				};
			}

			var result = serverResponse.CreateWebResponse<TResponse>();
			if (result.StatusCode != HttpStatusCode.OK)
			{
				serverResponse?.Close();
				return result;
			}

			try
			{
				if ( !serverResponse.ContentType.ToLower().Contains( "application/json" ) )
				{
					result.ErrorMessage =
						$"Server did not return data in expected format.  Expected application/json, received {serverResponse.ContentType}";
					return result;
				}
				result.ServerResponse = JsonConvert.DeserializeObject<TResponse>(result.RawServerResponse);
			}
			catch ( Exception ex )
			{
				result.ErrorMessage = $"Failed to deserialize server response. {ex.Message}";
				return result;
			}
			return result;
		}

		/// <summary>
		/// Creates the destination directory if it is missing, then downloads straight to
		/// destinationPath. Any failure, including directory creation or an HTTP error, is rethrown
		/// as an Exception that names the URL and wraps the original.
		/// </summary>
		public static async Task DownloadFileAsync( string url, string destinationPath, string basicAuthToken = null )
		{
			try
			{
				string directory = Path.GetDirectoryName(destinationPath);
				// A bare file name such as "a.bin" has an empty directory part, so nothing is
				// created and the path is resolved against the current directory.
				if ( !string.IsNullOrEmpty( directory ) && !Directory.Exists( directory ) )
					Directory.CreateDirectory( directory );
				using (var client = new WebClient())
				{
					// Unlike the request helpers, this skips the header for an empty token as well
					// as for null.
					if (!string.IsNullOrEmpty(basicAuthToken))
						client.Headers.Add(HttpRequestHeader.Authorization, $"Basic {basicAuthToken}");
					await client.DownloadFileTaskAsync(url, destinationPath);
				}
			}
			catch ( Exception ex )
			{
				throw new Exception( $"Web failed to download file '{url}'. {ex.Message}", ex );
			}
		}
	}
}
