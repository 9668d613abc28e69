/*
 * Describes one layout object type by ID, name, internationalization text ID and CLR Type. ID and
 * TypeID share one field, and TypeID and Type can be set only through the four-argument
 * constructor.
 */
using System;

namespace DalveRio.DomainObjects.Layout
{
	/// <summary>
	/// Serializable class representing a LO type specification 
	/// </summary>
	[Serializable()]
	public class LayoutObjectTypeSpecification : IInternationalGenericListItem
	{
		private int _typeID;
		private string _name;
		private int _intlID;
		private Type _type;

		public int ID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

        public int EnterpriseCreatedId { get; set; }

		public int IntlID
		{
			get { return _intlID; }
			set { _intlID = value; }
		}

		public int TypeID
		{
			get { return _typeID; }
		}

		public Type Type
		{
			get { return _type; }
		}

		/// <summary>
		/// Leaves the IDs at 0 and the name and Type null. Type has no setter, so it stays null for
		/// objects built this way.
		/// </summary>
		public LayoutObjectTypeSpecification()
		{ }
		
		/// <summary>
		/// LayoutObjectTypeSpecification contructor
		/// </summary>
		/// <param name="typeID"></param>
		/// <param name="name"></param>
		/// <param name="intlID"></param>
		/// <param name="type"></param>
		public LayoutObjectTypeSpecification( int typeID, string name, int intlID, Type type )
		{
			_typeID = typeID;
			_name = name;
			_intlID = intlID;
			_type = type;
		}
	}
}
