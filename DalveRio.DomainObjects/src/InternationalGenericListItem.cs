using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for InternationalGenericListItem.
	/// </summary>
	[Serializable]
	public class InternationalGenericListItem : GenericListItem, IInternationalGenericListItem
	{

		private int _intlID;

		//the reason these are so boring is for serialization of this object to webservice methods.
		public InternationalGenericListItem()
		{
		}

		public InternationalGenericListItem(string name, int id, int IntlID) : base(name, id)
		{
			_intlID = IntlID;
		}

		public int IntlID
		{
			get{return _intlID;}
			set{_intlID = value;}
		}

	}
}
