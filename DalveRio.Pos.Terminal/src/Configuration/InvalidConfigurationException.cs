/*
 * A ConfigurationException subtype without extra members, so it keeps the error code and CFG-style
 * ToString.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
	public class InvalidConfigurationException : ConfigurationException
	{
		public InvalidConfigurationException(int errorCode, string message)
			: base(errorCode, message)
		{
		}
	}
}
