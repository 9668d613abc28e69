/*
 * Carries a membership's number, type ID, name and primary flag as a serializable data object. Its
 * properties are marked for SOAP encoding with explicit XML types. Strings start empty rather than
 * null, and the other fields start at zero and false.
 */
using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for Membership.
	/// </summary>
	[Serializable()]
	public class Membership
	{
		private string _membershipnumber = "";
		private int _typeID = 0;
		private string _name = "";
		private bool _isprimary = false;

		public Membership () 
		{
		}

		[SoapElement (DataType="string", IsNullable=true)]
		public string MembershipNumber
		{
			get
			{
				return _membershipnumber;

			}

			set
			{
				_membershipnumber = value;
			}

		}
			
		[SoapElement (DataType="int", IsNullable=true)]
		public int TypeID
		{
			get
			{
				return _typeID;
			}

			set
			{
				_typeID = value;
			}
		}

		[SoapElement (DataType="string", IsNullable=true)]
		public string Name
		{
			get
			{
				return _name;
			}

			set
			{
				_name = value;
			}

		}


		[SoapElement (DataType="boolean", IsNullable=true)]
		public bool IsPrimary
		{
			get
			{
				return _isprimary;
			}

			set
			{
				_isprimary = value;
			}

		}

	}
}
