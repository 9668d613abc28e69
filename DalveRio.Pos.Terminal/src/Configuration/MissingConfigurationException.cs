/*
 * Unlike ConfigurationException, this carries no error code, and it can be thrown with or without
 * a message.
 */
using System;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class MissingConfigurationException : Exception
	{
		public MissingConfigurationException()
		{
		}

		public MissingConfigurationException(string message)
			: base(message)
		{
		}
	}
}
