/*
 * Exception for an unreachable service, with error number fixed at 116.
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	public class ServerNotAvailableException : Exception
	{
		private const int Number = 116;
		private const string ErrorMessage = "Service is unavailable.  Possibly due to network connection or firewall blockage.";

		public int ErrorNumber
		{
			get { return Number; }
		}

		public ServerNotAvailableException() : base(ErrorMessage)
		{
		}

		public ServerNotAvailableException(string message) : base(message)
		{

		}

		/// <summary>
		/// Always uses the built-in text, even when a custom message was passed, giving "SYS116 -
		/// Service is unavailable. ...".
		/// </summary>
		public string ErrorCode
		{
			get { return string.Format( "SYS{0} - {1}", Number, ErrorMessage ); }
		}
	}
}
