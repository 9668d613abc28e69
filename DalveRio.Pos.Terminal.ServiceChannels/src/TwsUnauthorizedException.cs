/*
 * Authorization failure with error number 115. ErrorCode joins the number with the current
 * message, for example "SYS115 - TWS authorization failed."
 */
using System;

namespace DalveRio.Pos.Terminal.ServiceChannels
{
	public class TwsUnauthorizedException : UnauthorizedAccessException
	{
		private const int Number = 115;

		public int ErrorNumber
		{
			get { return Number; }
		}

		public TwsUnauthorizedException() : base("TWS authorization failed.")
		{
		}

		public TwsUnauthorizedException(string message) : base(message)
		{
			
		}

		public string ErrorCode
		{
			get { return string.Format( "SYS{0} - {1}", Number, Message); }
		}
	}
}
