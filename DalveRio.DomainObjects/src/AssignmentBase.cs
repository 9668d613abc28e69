using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Base class for value object wrapppers of Serializable pair 
	/// objects which can be shared across window boundaries but
	/// bind to the window data they are concerned with.
	///</summary>
	[Serializable]
	public abstract class AssignmentBase : ValidatableBase, IAssignment 
 	{
		#region Construction

		public AssignmentBase() {}
		/// <summary>
		/// Only the ID is set. Any state in ValidatableBase keeps its defaults.
		/// </summary>
		public AssignmentBase(int id)
		{
			this._id = id;
		}

		#endregion

		#region Private Attributes
		private int _id;
		#endregion

		#region IValuePair Members

		/// <summary>
		/// Identifier of the assignment
		/// </summary>
		public int ID 
		{
			// The ID has no range check, so 0 and negative values are accepted.
			set{ _id = value; }
			get{ return _id; }
		}

		#endregion
	}
}
