using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// This class is used in QueryData to specify one or more criteria for sorting
    /// results from a query.
    /// </summary>
	[Serializable]     
	public class SortData
	{
		/// <summary>
		/// The constructor sets ascending order and an empty property name, so neither starts as
		/// null.
		/// </summary>
		public SortOrder sortOrder;
		[SoapElement(IsNullable=true, DataType="string")]
		public string PropertyName;

        #region Constructors
		public SortData()
		{
			sortOrder = SortOrder.ASC;
			PropertyName = "";
		}
		#endregion
	}
}
