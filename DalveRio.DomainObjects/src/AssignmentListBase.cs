using System;
using System.Collections;
using System.Text;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// A non-generic list of IAssignment items. Add, Insert and the indexer accept only
	/// IAssignment, but AddRange over an array can also add null entries.
	/// </summary>
	[Serializable]
	public class AssignmentListBase : CollectionBase, IAssignmentList 
	{
		#region Construction
		public AssignmentListBase() { }
		#endregion

		#region IList additional implementation asked for by Infragistics
		/// <summary>
		/// This reports that the list can grow, for list-binding consumers that ask for
		/// IsFixedSize.
		/// </summary>
		public bool IsFixedSize { get { return false;} }
		#endregion
		#region IList members

		/// <summary>
		/// Get and set the element at the given index
		/// </summary>
		public IAssignment this[int index] { get { return (IAssignment)InnerList[index]; } set {InnerList[index] = value; } }

		#endregion

		#region IAssignmentList members

		public int Add(IAssignment assignment)
		{
			return InnerList.Add(assignment);
		}

		public void AddRange(IAssignmentList assignments)
		{
			// Items are copied one at a time through the source's indexer. Length must match the
			// number of readable items.
			for(int i=0; i < assignments.Length; i++)
			{
				InnerList.Add(assignments[i]);
			}
		}

		public void AddRange(IAssignment[] assignments)
		{
			// A null array throws ArgumentNullException from ArrayList.AddRange.
			InnerList.AddRange(assignments);
		}

		public bool Contains(IAssignment assignment)
		{
			// Contains, IndexOf and Remove use Equals on each item, so an override in an
			// assignment type changes what counts as a match.
			return InnerList.Contains(assignment);
		}

		public int IndexOf(IAssignment assignment)
		{
			return InnerList.IndexOf(assignment);
		}

		public void Insert(int index, IAssignment assignment)
		{
			InnerList.Insert(index, assignment);
		}

		public void Remove(IAssignment assignment)
		{
			// Removing an item that is not in the list does nothing.
			InnerList.Remove(assignment);
		}

		#endregion

		#region Collection Specific Methods

		public int Length
		{
			get { return this.InnerList.Count; }
		}

		#endregion

		#region IValidatable Members

        /// <summary>
        /// Returns result of validation as boolean
        /// </summary>
        /// <returns>true if all objects have no errors</returns>
		public virtual bool Validate(bool ignoreAssignments)
		{
			try
			{
				// this little call will relfect through an array and call
				// Validate on every class in it...
				for(int i = 0; i < InnerList.Count; i++)
				{
					// Validation stops at the first failing item, so later items are not
					// validated. Every item must implement IValidatable; any other item gives an
					// InvalidCastException, which is wrapped below.
					if(!((IValidatable)InnerList[i]).Validate(ignoreAssignments))
					{
						return false;
					}
				}
				// all good
				return true;
			}
			catch(Exception ae)
			{
				// Wrapping records the original exception type and message in the text, prefixed
				// with the class name.
				throw new ApplicationException(string.Format("AssignmentListBase::{0}::{1}",ae.GetType().Name,ae.Message),ae);
			}
		}

        /// <summary>
        /// Returns result of evaluating a field's validity as boolean
        /// </summary>
        /// <param name="field">field to validate as enum integer value</param>
        /// <returns>true if all objects have no errors for the specific field</returns>
		public virtual bool Validate(int field)
		{
			try
			{
				// this little call will relfect through an array and call
				// Validate on every class in it...
				for(int i = 0; i < InnerList.Count; i++)
				{
					// This check stops at the first failure, just as the other overload does. An
					// empty list validates as true.
					if(!((IValidatable)InnerList[i]).Validate(field))
					{
						return false;
					}
				}
				// all good
				return true;
			}
			catch(Exception ae)
			{
				throw new ApplicationException(string.Format("AssignmentListBase::{0}::{1}", ae.GetType().Name, ae.Message), ae);
			}
		}

        /// <summary>
        /// Returns a validation message describing all the issues obhects
        /// of this type have
        /// </summary>
        /// <param name="lang">Language to translate English to</param>
        /// <returns></returns>
		public virtual string GetValidationMessage(string lang, bool ignoreAssignments)
		{
			// first really do API validation...
			StringBuilder strMsg = new StringBuilder();
			try
			{
				for(int i = 0; i < InnerList.Count; i++)
				{
					// Each item's messages are joined with no separator, so items must supply
					// their own spacing or line breaks. A null message adds nothing.
					strMsg.Append(((IValidatable)InnerList[i]).GetValidationMessage(lang, ignoreAssignments));
				}
				// An empty list or all-empty messages give string.Empty rather than null.
				return strMsg.Length > 0 ? strMsg.ToString() : string.Empty;
			}
			catch(Exception ae)
			{
				throw new ApplicationException(string.Format("AssignmentListBase::{0}::{1}",ae.GetType().Name,ae.Message),ae);
			}
		}

        /// <summary>
        /// Returns a validation message describing all the issues objects
        /// of this type have.
        /// </summary>
        /// <param name="lang">Language to translate English to</param>
        /// <param name="field">Only get the validation message in a specific field</param>
        /// <returns></returns>
		public virtual string GetValidationMessage(string lang, int field)
		{
			// first really do API validation...
			StringBuilder strMsg = new StringBuilder();
			try
			{
				for(int i = 0; i < InnerList.Count; i++)
				{
					// The field code is passed unchanged to every item, so all items must share
					// the same numbering of fields.
					strMsg.Append(((IValidatable)InnerList[i]).GetValidationMessage(lang, field));
				}
				return strMsg.Length > 0 ? strMsg.ToString() : string.Empty;
			}
			catch(Exception ae)
			{
				throw new ApplicationException(string.Format("AssignmentListBase::{0}::{1}", ae.GetType().Name, ae.Message), ae);
			}
		}

		#endregion
	}
}
