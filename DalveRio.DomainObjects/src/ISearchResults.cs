namespace DalveRio.DomainObjects
{
    /// <summary>
    /// ISearchResults interface searches results from a selected query.
    /// </summary>
    public interface ISearchResults
    {
        /// <summary>
        /// TotalCount is every row that matched. SearchCount and Results cover only the rows that
        /// were returned.
        /// </summary>
        int TotalCount
        { 
			get;
            set; 
        }

        int SearchCount
        { 
			get;
            set;       
        }

        object[] Results
        { 
			get;
            set;
        }
    }
}
