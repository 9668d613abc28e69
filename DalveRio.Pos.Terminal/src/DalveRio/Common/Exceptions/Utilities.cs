using System;
using System.Web.Services.Protocols;

namespace DalveRio.Common.Exceptions
{
    /// <summary>
    /// Turns faults returned by the enterprise web services into exceptions for the caller.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// The fault's detail text, when the service sent one, becomes the message; otherwise the
        /// SOAP message is kept. The SoapException stays as the inner exception.
        /// </summary>
        public static Exception RetrieveFromSoapException(SoapException e)
        {
            string detail = e.Detail?.InnerText;
            return new Exception(string.IsNullOrWhiteSpace(detail) ? e.Message : detail.Trim(), e);
        }
    }
}
