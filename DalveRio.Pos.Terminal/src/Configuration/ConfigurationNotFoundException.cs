/*
 * A ConfigurationException for a lookup miss; the id-and-type overload builds a fixed message and
 * keeps the given error code.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class ConfigurationNotFoundException : ConfigurationException
	{
		public ConfigurationNotFoundException(int errorCode, string message)
			: base(errorCode, message)
		{
		}

		public ConfigurationNotFoundException(int errorCode, int id, string configurationType)
			: this(errorCode, $"Configuration ID [{id}] was not found for type [{configurationType}]")
		{
		}
	}
}
