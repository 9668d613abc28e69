/*
 * Names the configuration event kinds, each with a fixed unsigned value.
 */
namespace DalveRio.DomainObjects
{
	public enum ConfigurationEventType : uint
	{
		Add			= 73,
		Edit		= 85,
		Delete		= 68,
		View		= 86,
		Success		= 83,
		Failure		= 70,
		Transfer	= 84
	}
}
