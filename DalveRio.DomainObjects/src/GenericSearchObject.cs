/*
 * Holds the state of a paged, sorted list search: typed search entries, a single column filter,
 * paging, the sort column and direction, and several mode flags. Reset restores paging, sort and
 * search defaults but keeps Filter and FilterValue when KeepFilters is set. Clear drops only the
 * search data, the filter and the exact-numeric flag. FindSearchParameter looks up an entry's
 * value by column type and column name, ignoring case. Clone copies the search entries one by one,
 * so the copy's entries can change without touching the original's.
 */
using System;

namespace DalveRio.DomainObjects
{
    [Serializable]
    public class GenericSearchObject : ISearchObject, ICloneable
    {
        /// <summary>
        /// These defaults are the same values Reset restores: substring matching, page 0 of 100
        /// rows, a full search, sorted by Name ascending.
        /// </summary>
        private bool _contains = true;
        private bool _exactNumeric;
        private int _filter = -1;
        private int _filterValue = -1;
        private int _pageNumber;
        private int _pageSize = 100;
        private SearchType _type = SearchType.Full;
        private string _orderByName = "Name";
        private SortOrder _ascDesc = SortOrder.ASC;
        private bool _keepFilters;
        private bool _listAll;
        private bool _ClearEmployeeSearch;
        private bool _showAssignments = true;

        /// <summary>
        /// Starts as an empty array rather than null, so SearchData can be looped over before
        /// anything is assigned.
        /// </summary>
        private SearchCollection[] _searchData = new SearchCollection[0];

        public GenericSearchObject()
        {
        }

        public GenericSearchObject(bool listAll)
        {
            _listAll = listAll;
        }

        public GenericSearchObject(SearchType searchType)
        {
            _type = searchType;
        }

        public GenericSearchObject(SearchType searchType, int defaultFilter)
        {
            _type = searchType;
            _filter = defaultFilter;
        }

        public string OrderByName
        {
            get { return _orderByName; }
            set { _orderByName = value; }
        }

        public SortOrder AscDesc
        {
            get { return _ascDesc; }
            set { _ascDesc = value; }
        }

        public SearchCollection[] SearchData
        {
            get { return _searchData; }
            set { _searchData = value; }
        }

        public int PageNumber
        {
            get { return _pageNumber; }
            set { _pageNumber = value; }
        }

        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        public bool ShowAssignments
        {
            get { return _showAssignments; }
            set { _showAssignments = value; }
        }

        public bool Contains
        {
            get { return _contains; }
            set { _contains = value; }
        }

        // the flag used to specify the user wants an exact search on a currency column
        public bool ExactNumeric
        {
            get { return _exactNumeric; }
            set { _exactNumeric = value; }
        }

        // the column this result set is filtered by, -1 for not filtered
        public int Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        // the value that this result set is filtered by
        public int FilterValue
        {
            get { return _filterValue; }
            set { _filterValue = value; }
        }

        public SearchType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public bool KeepFilters
        {
            get { return _keepFilters; }
            set { _keepFilters = value; }
        }

        public bool ListAll
        {
            get { return _listAll; }
            set { _listAll = value; }
        }

        public bool ClearEmployeeSearch
        {
            get { return _ClearEmployeeSearch; }
            set { _ClearEmployeeSearch = value; }
        }

        public enum SearchType
        {
            Full = 0,
            NameIDOnly = 1
        }

        public virtual void Reset()
        {
            _orderByName = "Name";
            _ascDesc = SortOrder.ASC;
            _searchData = new SearchCollection[0];
            _pageNumber = 0;
            _pageSize = 100;
            _showAssignments = true;
            _contains = true;

            // With KeepFilters true, Filter and FilterValue survive the reset. ListAll,
            // ExactNumeric, ClearEmployeeSearch and KeepFilters are not touched in either case.
            if (!_keepFilters)
            {
                _filter = -1;
                _filterValue = -1;
            }

            _type = SearchType.Full;
        }

        /// <summary>
        /// Unlike Reset, this clears the filter even when KeepFilters is set, and it leaves paging,
        /// sort and Type as they are.
        /// </summary>
        public virtual void Clear()
        {
            _searchData = new SearchCollection[0];
            _filter = -1;
            _filterValue = -1;
            _exactNumeric = false;
        }

        /// <summary>
        /// Returns the Value of the first entry whose ColumnType matches and whose SearchColumns
        /// contain columnName, with both names lower-cased. Returns null on no match, on a null
        /// columnName or on null search data. For example, a STRING entry with columns
        /// {"FirstName","LastName"} matches "lastname".
        /// </summary>
        public virtual object FindSearchParameter(ColumnType columnType, string columnName)
        {
            if (_searchData != null && columnName != null)
            {
                for (var ii = 0; ii < SearchData.Length; ii++)
                {
                    if (_searchData[ii].ColumnType == columnType)
                    {
                        if (_searchData[ii].SearchColumns != null)
                        {
                            for (var jj = 0; jj < _searchData[ii].SearchColumns.Length; jj++)
                            {
                                if (_searchData[ii].SearchColumns[jj].ToLower() == columnName.ToLower())
                                {
                                    return _searchData[ii].Value;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        public virtual object Clone()
        {
            // MemberwiseClone copies every field, so the clone would share the search-data array.
            // That array is replaced below with one holding cloned entries.
            var searchObject = (GenericSearchObject) MemberwiseClone();

            if (_searchData != null)
            {
                searchObject._searchData = new SearchCollection[_searchData.Length];
                for (var ii = 0; ii < _searchData.Length; ii++)
                {
                    searchObject._searchData[ii] = (SearchCollection) _searchData[ii].Clone();
                }
            }

            searchObject._type = _type;
            return searchObject;
        }
    }
}
