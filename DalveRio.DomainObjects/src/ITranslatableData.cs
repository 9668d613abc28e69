namespace DalveRio.DomainObjects
{
	/// <summary>
	/// ITranslatableData interface returns string descriptors on 
	/// a data objects based on input keys(s).
	/// </summary>
	public interface ITranslatableData
	{
		/// <summary>
		/// The meaning of controlCode is defined by each implementing class.
		/// </summary>
		string GetDescriptorData(int controlCode);
	}
}
