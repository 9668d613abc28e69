/*
 * An exception without an error code, with an overload that keeps an inner exception.
 */
using System;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class ConfigurationUnavailable : Exception
	{
		public ConfigurationUnavailable(string message)
			: base(message)
		{
		}

		public ConfigurationUnavailable(string message, Exception x)
			: base(message, x)
		{
		}
	}
}
