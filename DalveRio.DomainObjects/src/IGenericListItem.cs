namespace DalveRio.DomainObjects
{
	/// <summary>
	/// fairly common list item interface, for lists of like classes that have an int ID, and a string name.
	/// </summary>
	public interface IGenericListItem
	{
		int ID
		{
			get;
			set;
		}
		string Name
		{
			get;
			set;
		}
		/// <summary>
		/// Records the ID of the enterprise that created the item, in addition to the item's own
		/// ID.
		/// </summary>
		int EnterpriseCreatedId
		{
			get;
			set;
		}
	}
}
