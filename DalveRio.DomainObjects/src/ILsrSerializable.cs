/*
 * Converts an object to a byte array and restores it from one.
 */
namespace DalveRio.DomainObjects
{
	public interface ILsrSerializable
	{
		byte[] LsrSerialize();
		void LsrDeSerialize(byte[] Data);
	}
}
