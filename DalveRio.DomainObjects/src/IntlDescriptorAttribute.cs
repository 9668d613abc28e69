using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Associates a property with an international text identifier
	/// and its default text.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
	public class IntlDescriptorAttribute : Attribute
	{
		/// <summary>
		/// -1 means no text identifier is assigned. Text holds the fallback wording.
		/// </summary>
		public int IntlID = -1;
		public string Text = string.Empty;

		public IntlDescriptorAttribute() {}
	}
}
