using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// The numbers identify column kinds when search parameters are looked up. Do not reuse a value
	/// for a different kind.
	/// </summary>
	public enum ColumnType
	{
		INT			= 1,
		STRING		= 2,
		CURRENCY	= 3,
		BOOL		= 4,
		DATETIME	= 5
	}

	/// <summary>
	/// ISearchObject interface gives access to the base search object which
	/// is able to store the members used in building queries to the database
	/// </summary>
	public interface ISearchObject : ICloneable
	{
		string OrderByName
        {
            get;
            set;
        }

        SortOrder AscDesc
        {  
			get;
            set;
        }

        SearchCollection[] SearchData
        {  
			get;
            set;
        }

        /// <summary>
        /// PageNumber and PageSize together pick which slice of the matching rows goes into
        /// ISearchResults.Results.
        /// </summary>
        int PageNumber
        {
            get;
            set;        
        }

        int PageSize
        {
            get;
            set;        
        }

        bool ShowAssignments
        {
            get;
            set;
        }

        /// <summary>
        /// Contains switches string matching to substring matching, and ExactNumeric requires
        /// numeric columns to match exactly.
        /// </summary>
        bool Contains
        {
			get;
            set;
        }

        bool ExactNumeric
        {
			get;
            set;
        }

        int Filter
        {
			get;
            set;
        }

        int FilterValue
        {
			get;
            set;
        }

        bool KeepFilters
        {
			get;
            set;
        }

        bool ListAll
        { 
			get;
			set;
        }

        DalveRio.DomainObjects.GenericSearchObject.SearchType Type
        { 
            get;
			set;
        }

        bool ClearEmployeeSearch
        {
			get;
			set;
        }

        void Reset();
        	  
        void Clear();

		/// <summary>
		/// FindSearchParameter find a generic search parameter for the column name and 
		/// type passed in.
		/// </summary>
		/// <param name="columnType"></param>
		/// <param name="columnName"></param>
		/// <returns></returns>
		object FindSearchParameter(ColumnType columnType, string columnName);
	}
}
