namespace DalveRio.DomainLogic.Remotable
{
	/// <summary>
	/// Marks the packed class that holds an LSR record's wire layout, so LsrSerializableDTO can
	/// marshal it to and from a byte array.
	/// </summary>
	public interface ILSRStruct
	{
	}
}
