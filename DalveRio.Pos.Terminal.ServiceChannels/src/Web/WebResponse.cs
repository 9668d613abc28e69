using System.Linq;
using System.Net;

namespace DalveRio.Pos.Terminal.ServiceChannels.Web
{
	/// <summary>
	/// Response from TWS.
	/// </summary>
	public class WebResponse
	{
		/// <summary>
		/// Field Successful specifies whether or not the call was successful.
		/// </summary>
		public bool Successful => ErrorMessage == null;

		/// <summary>
		/// ContentType of returned data.
		/// </summary>
		public string ContentType { get; set; }

		/// <summary>
		/// Headers of returned data.
		/// </summary>
		public WebHeaderCollection Headers { get; set; }

		/// <summary>
		/// Status description of request.
		/// </summary>
		public string StatusDescription { get; set; }

		/// <summary>
		/// Status code of request.
		/// </summary>
		public HttpStatusCode StatusCode { get; set; }

		/// <summary>
		/// Error message returned from call.
		/// </summary>
		public string ErrorMessage { get; set; }

		/// <summary>
		/// Raw response from server.
		/// </summary>
		public string RawServerResponse { get; set; }

		/// <summary>
		/// Response object from call.
		/// </summary>
		public object ServerResponse { get; set; }
	}

	public class WebResponse<T> : WebResponse
	{
		new public T ServerResponse
		{
			// Throws InvalidCastException if the base property holds an object of another type; a
			// null read for a value type T also throws.
			get { return (T) base.ServerResponse; }
			set { base.ServerResponse = value; }
		}
	}
}
