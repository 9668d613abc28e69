namespace DalveRio.DomainObjects
{
	/// <summary>
	/// similar to an enumerator, but looks at any collection of IGenericListItems
	/// </summary>
	public interface IGenericListItemValueEnumerator
	{
		/// <summary>
		/// Call HasNext before GetCurrent. ResetEnumerator starts the walk over again.
		/// </summary>
		bool HasNext();
		object GetCurrent();
		void ResetEnumerator();
	}
}
