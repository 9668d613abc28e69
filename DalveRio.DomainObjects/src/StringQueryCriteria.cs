using System;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// The string version of QueryCriteria.
    /// Currently it supports three data match methods(exact, starts with, and contains).
    /// e.g. DurationObj3.CriteriaMatchType = (int)StringQueryCriteria.MatchType.StartWith;
    ///      DurationObj3.Values = new string[] {"sam"};
    ///      DurationObj3.PropertyNames = new string[] {"ProductCode"};
    /// </summary>
    
	[Serializable] 
	public class StringQueryCriteria : QueryCriteria
	{
        #region Fields
        private string[] _values = new string[0];
        #endregion

        #region Enumerations
        /// <summary>
        /// Enumeration for the type of String tests that 
        /// are supported.
        /// Integers are used to work around a bug in XmlSerializer which
        /// ignores the [XmlEnum] tags when attempting to serialized an 
        /// enumerated type.
        /// </summary>
        public enum MatchType
        {
            /// <summary>
            /// Values start at 1, so a CriteriaMatchType of 0 matches no member.
            /// </summary>
            StartWith = 1
            , Contains = 2
            , Exact = 3
        };
        #endregion

        #region Constructors
		public StringQueryCriteria() : base()
		{
		}
		#endregion

        #region Properties
        /// <summary>
        /// Starts empty rather than null. The strings are compared against each name in
        /// PropertyNames.
        /// </summary>
        public string[] Values 
		{
			get {return _values;}
			set {_values = value;}
		}
		#endregion
	}

}
