using System;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// The DateTime version of QueryCriteria.
    /// Currently it supports four data match methods(equals, less than, greater than, and inclusively between).
    ///e.g.  DateValueObj3.PropertyNames  = new string[] {"Date2"};
    ///      DateValueObj3.CriteriaMatchType = (int)DateTimeQueryCriteria.MatchType.Between;
    ///      DateValueObj3.Values = new DateTime[2];
    ///      DateValueObj3.Values[0] = new DateTime(1990, 1, 1);
    ///      DateValueObj3.Values[1] = new DateTime(2001, 1, 1);
    /// </summary>
    
	[Serializable] 
	public class DateTimeQueryCriteria : QueryCriteria
	{
		#region Fields
		/// <summary>
		/// Starts empty rather than null, so callers can read Length without a null check. The
		/// match type decides how many entries are read.
		/// </summary>
		private DateTime[] _values = new DateTime[0];
		#endregion

        #region Enumerations
        /// <summary>
        /// Enumeration for the type of DataTime tests that 
        /// are supported.
        /// Integers are used to work around a bug in XmlSerializer which
        /// ignores the [XmlEnum] tags when attempting to serialized an 
        /// enumerated type.
        /// </summary>
        public enum MatchType 
		{
			/// <summary>
			/// Values start at 1, so an unset CriteriaMatchType of 0 matches no member.
			/// </summary>
			LessThan = 1
			, GreaterThan = 2
			, Between = 3
			, EqualTo = 4
		};
		#endregion
				
		#region Properties
		/// <summary>
		/// For Between, index 0 is the lower bound and index 1 the upper bound, both inclusive.
		/// </summary>
		public DateTime[] Values 
		{
			get {return _values;}
			set {_values = value;}
		}
		#endregion

        #region Constructors
		public DateTimeQueryCriteria() : base()
		{
		}
		#endregion
	}
}
