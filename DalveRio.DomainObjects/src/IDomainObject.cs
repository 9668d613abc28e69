namespace DalveRio.DomainObjects
{
	public interface IDomainObject
	{
		int ID // the database id
		{
			get;
			set;
		}

		string Name // the human readable name
		{
			get;
			set;
		} 

		/// <summary>
		/// Read-only, so the level is fixed by the implementing type and cannot be changed by
		/// callers.
		/// </summary>
		FormLevel FormLevel 
		{
			get; 
		}

	}
}
