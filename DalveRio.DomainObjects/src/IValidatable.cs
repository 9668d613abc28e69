namespace DalveRio.DomainObjects
{
	/// <summary>
	/// IValidatable encapsulates the methods which support the validation of updatable object members.
	/// If an object is able to be updated, this interface should be included.
	/// </summary>
	public interface IValidatable
	{
		/// <summary>
		/// Validates the object, ignoring any object Assignments when ignoreAssignments = {true}, otherwise
		/// taking assignments into account. Assignments still ignore ALL if they are overridden.
		/// </summary>
		/// <param name="ignoreAssignments">true if assignments are to be ignored.</param>
		/// <returns>true if validation passes.</returns>
		bool Validate(bool ignoreAssignments);

		/// <summary>
		/// Should validate a single field, for now it just returns true, should be overridden by classes
		/// that are validatable
		/// </summary>
		/// <param name="field">the field to validate</param>
		/// <returns>whether the field validates.</returns>
		bool Validate(int field);

		/// <summary>
		/// Gets the validation message for the Validate method, given the same params.
		/// </summary>
		/// <param name="lang">the language</param>
		/// <param name="ignoreAssignments">if to be ignored.</param>
		/// <returns>the validation message.</returns>
		string GetValidationMessage(string lang, bool ignoreAssignments);

		/// <summary>
		/// Gets the validation message for the Validate method, given the same params.
		/// </summary>
		/// <param name="lang">the language</param>
		/// <param name="field">the field to validate</param>
		/// <returns>the validation message.</returns>
		string GetValidationMessage(string lang, int field);
	}
}
