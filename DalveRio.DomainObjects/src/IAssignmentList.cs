using System.Collections;


namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Encapsulates a base class for implementing a collection
	/// of IAssignments based on the underlying ArrayList class.  Used by
	/// other containers to contain AssignmentLists.
	/// </summary>
	public interface IAssignmentList : IList
	{
		/// <summary>
		/// Typed overloads sit alongside the untyped IList members. Implementations should make
		/// both kinds behave the same way.
		/// </summary>
		void AddRange(IAssignmentList assignments);
		int Add(IAssignment assignment);
		bool IsFixedSize { get; }
		/// <summary>
		/// Length is a second name for the element count, next to IList.Count.
		/// </summary>
		int Length { get; }
		bool Contains(IAssignment assignment);
		int IndexOf(IAssignment assignment);
		void Insert(int index, IAssignment assignment);
		void Remove(IAssignment assignment);
	}
}
