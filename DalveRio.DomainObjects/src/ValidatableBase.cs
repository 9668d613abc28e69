using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Base class for objects implementing IValidatable.
	/// </summary>
	[Serializable]
	public abstract class ValidatableBase : IValidatable
	{
		#region Constructors
		/// <summary>
		/// Only subclasses can construct this type. Each one supplies both Validate overloads and
		/// both message overloads.
		/// </summary>
		protected ValidatableBase()
		{
		}
		#endregion

		#region Methods
		#region IValidatable implementation

		/// <summary>
		/// Verifies the validatable meets the conditions to be stored in the Database.
		/// </summary>
		/// <param name="ignoreAssignments">Indicates whether to check required  fields that are assigned at save.</param>
		/// <returns>True if the object is valid.</returns>
		public abstract bool Validate(bool ignoreAssignments);

		/// <summary>
		/// Verifies the validatable meets the conditions to be stored in the Database.
		/// </summary>
		/// <param name="field">The field to validate.</param>
		/// <returns>True if the object is valid.</returns>
		public abstract bool Validate(int field);

		/// <summary>
		/// Returns a string, localized to the language indicated, containing the logical message(s)
		/// which resulted from the final Validate call.
		/// </summary>
		/// <param name="lang">The culture to use for lookup.</param>
		/// <returns>A string containing the logical message(s).</returns>
		public abstract string GetValidationMessage(string lang, bool ignoreAssignments);

		/// <summary>
		/// Returns a string, localized to the language indicated, containing the logical message(s)
		/// which resulted from the final Validate call.
		/// </summary>
		/// <param name="lang">The culture to use for lookup.</param>
		/// <returns>A string containing the logical message(s).</returns>
		public abstract string GetValidationMessage(string lang, int field);
		#endregion
		#endregion
	}
}
