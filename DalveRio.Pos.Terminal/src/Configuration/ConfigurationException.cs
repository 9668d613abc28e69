/*
 * Adds a numeric error code to the message; ToString renders code 12 with message "x" as "CFG12 -
 * x".
 */
using System;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class ConfigurationException : Exception
	{
		public int ErrorCode { get; }

		public ConfigurationException(int errorCode, string message)
			: base(message)
		{
			ErrorCode = errorCode;
		}

		public override string ToString()
		{
			return $"CFG{ErrorCode} - {Message}";
		}
	}
}
