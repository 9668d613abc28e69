/*
 * Pairs an integer Id with a display Name. Pairs sort by Id only, and null or any other type
 * compares as -1. DisplayText renders the pair, for example "Bar (7)".
 */
using System;
using System.ComponentModel;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for IdNamePair.
	/// </summary>
	public class IdNamePair : IComparable
	{
	    private string _searchText;

	    public IdNamePair()
	    {
	    }

	    public IdNamePair(int id)
	    {
	        Id = id;
	    }

	    public IdNamePair(int id, string name)
		{
			Id = id;
			Name = name;
		}

		public int Id { get; set; }
    	public string Name { get; set; }

        public string DisplayText
        {
            get { return string.Format("{0} ({1})", Name, Id); }
        }

	    public int CompareTo(object obj)
	    {
	        if (obj == null)
	        {
	            return -1;
	        }

	        var idNamePair = obj as IdNamePair;
	        return (idNamePair == null) ? -1 : Id.CompareTo(idNamePair.Id);
	    }

        /// <summary>
        /// Lower-cases Name on first read and caches the result. Later changes to Name do not
        /// update it, while a null Name gives null and is recomputed on each read.
        /// </summary>
        [Browsable(false)]
        public string SearchableText => _searchText ?? (_searchText = Name?.ToLower());

	    public override string ToString()
		{
            return Name;
		}
	}
}
