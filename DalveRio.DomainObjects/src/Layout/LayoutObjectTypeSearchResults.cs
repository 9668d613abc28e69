using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects.Layout
{
	/// <summary>
	/// Search results object for LayoutObject types
	/// </summary>
	public class LayoutObjectTypeSearchResults : SearchResultsBase
	{
		/// <summary>
		/// Array of LayoutObjectTypeBase subtypes
		/// </summary>
		[XmlElement(typeof(LayoutObjectTypeBase))]
		public override Object[] Results
		{
			// XmlElement maps each entry to the abstract base type, so only derived types the
			// serializer knows about can round-trip.
			get { return _results; }
			set { _results = value; }
		}
	}
}
