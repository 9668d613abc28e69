using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Marks a property to be ignored when created the TrackXml
	/// for a domain object
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
	public class TrackIgnoreAttribute : Attribute
	{
		/// <summary>
		/// AllowMultiple is false, so a property can carry this attribute only once.
		/// </summary>
		public TrackIgnoreAttribute() {}
	}
}
