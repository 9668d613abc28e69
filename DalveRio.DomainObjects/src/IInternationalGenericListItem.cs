namespace DalveRio.DomainObjects
{
	/// <summary>
	/// IInternationalGenericListItem belongs to an international collection with an auto increment
	/// ID field.  They need both the database ID, and the intl ID to identify them currectly.
	/// </summary>
	public interface IInternationalGenericListItem : IGenericListItem
	{
		/// <summary>
		/// Both ID and IntlID are needed to identify an item, because the international collection
		/// numbers its rows on its own.
		/// </summary>
		int IntlID
		{	
			get;
			set;
		}
	}
}
