/*
 * Records one special-request choice by ID and name, with a quantity and a free-text note. It is a
 * serializable object with properties marked for SOAP encoding. Numbers start at 0 and strings
 * start empty, not null.
 */
using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
	[Serializable()]
	public class SpecialRequestSelection
	{
		private int _id=0;
		private int _quantity=0;
		private string _name="";
		private string _note="";
		public SpecialRequestSelection () 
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

		[SoapElement (DataType="int", IsNullable=true)]
		public int Quantity
		{
			get
			{
				return _quantity;
			}

			set
			{
				_quantity = value;
			}

		}

		[SoapElement (DataType="string", IsNullable=true)]
		public string Note
		{
			get
			{
				return _note;
			}

			set
			{
				_note = value;
			}

		}

	}
}
