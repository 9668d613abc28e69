using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// This is the base class for all query criterias. 
    /// The criteria provides a nuetral way for advance query filtering. 
    /// Select the query concrete class type according to the data property 
    /// type that will be used for search filtering.
    /// e.g. 
    /// IntegerQueryCriteria IntValueObj3 = new IntegerQueryCriteria();
    /// IntValueObj3.PropertyNames = new string[] {"Value", "TestInt"};
    /// IntValueObj3.CriteriaMatchType = (int)IntegerQueryCriteria.MatchType.Between;
    /// IntValueObj3.Values = new int[2];
    /// IntValueObj3.Values[0] = 5;
    /// IntValueObj3.Values[1] = 10;
    /// </summary>
	[Serializable] 
	public abstract class QueryCriteria
	{
		#region Fields
		/// <summary>
		/// Stored as int, not as an enum, so each subclass can put its own MatchType in this one
		/// field.
		/// </summary>
		private int _matchtype;
		/// <summary>
		/// Starts empty rather than null. The values apply to every listed property name.
		/// </summary>
		private string[] _propertyNames = new string[0];
		#endregion

		#region Properties
		/// <summary>
		/// Callers cast a subclass MatchType to int, e.g.
		/// (int)IntegerQueryCriteria.MatchType.Between gives 3.
		/// </summary>
		[SoapElement(IsNullable=true, DataType="int")]
		public int CriteriaMatchType
		{    
			get { return _matchtype; }
			set { _matchtype = value; }
		}
		public string[] PropertyNames
		{    
			get { return _propertyNames; }
			set { _propertyNames = value; }
		}
		#endregion

        #region Constructors
        protected QueryCriteria()
        {
        }
        #endregion

	}
}
