using System;

namespace DalveRio.DomainObjects
{
    /// <summary>
    /// The int version of QueryCriteria.
    /// Currently it supports five data match methods(less than, greater than, inclusively between, equals and default).
    /// e.g. IntValueObj3.PropertyNames = new string[] {"IntProperty2"};
    ///      IntValueObj3.CriteriaMatchType = (int)IntegerQueryCriteria.MatchType.Between;
    ///      IntValueObj3.Values = new int[2];
    ///      IntValueObj3.Values[0] = 5;
    ///      IntValueObj3.Values[1] = 10;
    /// </summary>
    /// 
	[Serializable] 
	public class IntegerQueryCriteria : QueryCriteria
	{
        #region Fields
        /// <summary>
        /// Starts empty rather than null. Between needs two entries, lower bound first.
        /// </summary>
        private int[] _values = new int[0];
        #endregion

        #region Enumerations
        /// <summary>
        /// Values start at 1, so the default int 0 of CriteriaMatchType is not a valid member.
        /// </summary>
        public enum MatchType
        {
            LessThan = 1
            , GreaterThan = 2
            , Between = 3
            , EqualTo = 4
            , Default = 5
        };
        #endregion

        #region Constructors
		public IntegerQueryCriteria() : base()
		{
		}
		#endregion

        #region Properties
        public int[] Values 
		{
			get {return _values;}
			set {_values = value;}
		}
		#endregion
	}
}
