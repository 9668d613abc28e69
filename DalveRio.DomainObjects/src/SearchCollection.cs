/*
 * Describes one search entry: the value to look for, the column names it applies to, and the
 * column type. The column type decides which QueryObject builder turns the entry into a criterion.
 * An optional integer match-type override can also be set.
 */
using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for SearchCollection.
	/// </summary>
	[Serializable]
	public class SearchCollection : ICloneable
	{
        public string[] SearchColumns = new string[0];
		public ColumnType ColumnType = ColumnType.STRING;

	    private object _value;
        private IntegerQueryCriteria.MatchType _IntegerMatchTypeOverride = IntegerQueryCriteria.MatchType.Default;

	    public SearchCollection()
	    {
	    }

	    public object Value
	    {
	        get { return _value; }
	        set { _value = value; }
	    }

	    public IntegerQueryCriteria.MatchType IntegerMatchTypeOverride
	    {
	        get { return _IntegerMatchTypeOverride; }
	        set { _IntegerMatchTypeOverride = value; }
	    }

	    /// <summary>
	    /// Copies the column-name array into a new array. Value is cloned when it implements
	    /// ICloneable and shared otherwise. A null SearchColumns leaves the clone with its empty
	    /// default array.
	    /// </summary>
	    public object Clone()
        {
            var searchCollection = new SearchCollection();

            if (_value is ICloneable)
                searchCollection._value = ((ICloneable) _value).Clone();
            else
                searchCollection._value = _value;

            if (SearchColumns != null)
            {
                searchCollection.SearchColumns = new string[SearchColumns.Length];
                Array.Copy(SearchColumns, searchCollection.SearchColumns, SearchColumns.Length);
            }

            searchCollection.ColumnType = ColumnType;
            return searchCollection;
        }
	}
}
