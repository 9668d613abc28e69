using System;
using System.Xml.Serialization;
using System.Xml;

namespace DalveRio.DomainObjects.Layout
{


	/// <summary>
	/// Serializable base object for a sizeable Layout
	/// </summary>
	[Serializable()]
	public abstract class Layout : LayoutBase
	{
		
		/// <summary>
		/// LayoutSize object representing the size of this Layout
		/// </summary>
		public LayoutSize Size;
		
		/// <summary>
		/// True if this Layout can be resized by the user
		/// </summary>
		public bool IsResizable;


		/// <summary>
		/// Array of available Layout object type specifications (to be overridden by implementations)
		/// </summary>
		private static LayoutObjectTypeSpecification[] _AvailableTypes = new LayoutObjectTypeSpecification[0];

		/// <summary>
		/// Array of available Layout object type specifications
		/// </summary>
		[XmlIgnore()]
		[System.Xml.Serialization.SoapIgnore()]
		public virtual LayoutObjectTypeSpecification[] AvailableTypes
		{
			// Returns the shared empty static array unless a subclass overrides it.
			get
			{
				return _AvailableTypes;
			}
		}

		/// <summary>
		/// By default the same list as AvailableTypes; override it where containers allow other
		/// object types.
		/// </summary>
		[XmlIgnore()]
		[System.Xml.Serialization.SoapIgnore()]
		public virtual LayoutObjectTypeSpecification[] ContainerAvailableTypes
		{
			get
			{
				return AvailableTypes;
			}
		}

	}
}
