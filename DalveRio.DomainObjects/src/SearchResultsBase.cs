/*
 * Holds one set of search results as an object array, together with TotalCount and SearchCount.
 * Every member is virtual, so a derived result type can override it.
 */
using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for SearchResultsBase.
	/// </summary>
	[Serializable]
    public class SearchResultsBase : ISearchResults
    {
        protected int _totalCount;
        protected int _searchCount;
	    /// <summary>
	    /// Starts empty rather than null, so Results can be enumerated before anything is assigned.
	    /// </summary>
	    protected object[] _results = new object[0];

        public virtual int TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }

        public virtual int SearchCount
        {
            get { return _searchCount; }
            set { _searchCount = value; }
        }

        public virtual object[] Results
        {
            get { return _results; }
            set { _results = value; }
        }
	}
}
