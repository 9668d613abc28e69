/*
 * Minimal serializable restaurant record with an integer ID and a Name, defaulting to 0 and an
 * empty string, and marked for SOAP encoding.
 */
using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for RestaurantBase.
	/// </summary>
	[Serializable()]
	public class RestaurantBase
	{
		private int _id = 0;
		private string _name = "";
		public RestaurantBase () 
		{}

		[SoapElement (DataType="int", IsNullable=true)]
		public int ID
		{
			get
			{
				return _id;
			}

			set
			{
				_id = value;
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
	}
}
