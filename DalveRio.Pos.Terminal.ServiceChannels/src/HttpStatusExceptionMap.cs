/*
 * Turns HTTP and RestSharp outcomes into exceptions. Status 503 becomes
 * ServerNotAvailableException and 401 becomes TwsUnauthorizedException. A completed 500 becomes a
 * plain Exception carrying the status description. FromRestResponseType passes completed responses
 * to FromRestResponse, so both apply the same rules to finished calls. A response that did not
 * complete ends in ServerNotAvailableException with the RestSharp error message, unless the
 * generic variant's status switch throws first.
 */
using System;
using System.Net;
using RestSharp;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	public static class HttpStatusExceptionMap
	{
		/// <summary>
		/// Throws for every input and never returns. An unlisted status such as 404 yields a
		/// generic Exception that names the code.
		/// </summary>
		public static Exception FromHttpStatus( HttpStatusCode httpStatus )
		{
			switch (httpStatus)
			{
				case HttpStatusCode.ServiceUnavailable:
					throw new ServerNotAvailableException();
				case HttpStatusCode.Unauthorized:
					throw new TwsUnauthorizedException();
				case HttpStatusCode.RequestTimeout:
					throw new TimeoutException( "The operation timed out." );
				default:
					throw new Exception( string.Format( "Http status code [{0}] was not expected.", httpStatus ) );
			}
		}

		/// <summary>
		/// A completed call is checked by HTTP status as FromRestResponse does; only non-completed
		/// transport states reach the switch.
		/// </summary>
		public static void FromRestResponseType<T>(IRestResponse<T> response)
		{
			var restStatusCode = response.ResponseStatus;
			if ( restStatusCode == ResponseStatus.Completed )
			{
				FromRestResponse( response );
				return;
			}

			switch ( response.StatusCode )
			{
				case HttpStatusCode.ServiceUnavailable:
					throw new ServerNotAvailableException();
				case HttpStatusCode.Unauthorized:
					throw new TwsUnauthorizedException();
				case HttpStatusCode.InternalServerError:
					throw new Exception(response.StatusDescription);
            }
            // Any status not matched above, including 0 when no reply arrived, lands here.
            throw new ServerNotAvailableException( response.ErrorMessage );
		}

		public static void FromRestResponse(IRestResponse response)
		{
			var restStatusCode = response.ResponseStatus;
			if ( restStatusCode == ResponseStatus.Completed )
			{
				switch (response.StatusCode)
				{
					case HttpStatusCode.ServiceUnavailable:
						throw new ServerNotAvailableException();
					case HttpStatusCode.Unauthorized:
						throw new TwsUnauthorizedException();
					case HttpStatusCode.InternalServerError:
						throw new Exception(response.StatusDescription);
					// Any other completed status, such as 200 or 404, returns normally and leaves
					// its handling to the caller.
					default:
						return;
				}
			}
			throw new ServerNotAvailableException( response.ErrorMessage );
		}
	}
}
