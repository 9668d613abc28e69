using System;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Query criteria object for matching against boolean fields
	/// </summary>
	[Serializable]
	public class BooleanQueryCriteria : QueryCriteria
	{
		#region Construction
		public BooleanQueryCriteria() {}
		#endregion

        #region MatchTypes

		// plus a matchtype like the string
        public enum MatchType
            : int
        {
            /// <summary>
            /// Values start at 1, so a default of 0 is not a valid MatchType.
            /// </summary>
            EqualTo = 1,
            NotEqualTo = 2,
        }

        #endregion

        #region Private Attributes

		private bool _values;

        #endregion

        #region Public Properties

		/// <summary>
		/// IsNullable has no effect on a non-nullable bool. The value always serializes as true or
		/// false.
		/// </summary>
		[SoapElement(DataType="boolean", IsNullable=true)]
		public bool Values
		{
			get { return _values; }
			set { _values = value; }
		}

        #endregion
	}
}
