/*
 * Turns an ISearchObject into a query description: paging values, one sort entry built from
 * OrderByName and AscDesc, and an array of typed criteria built from the search entries. The
 * criteria builders run in a fixed order: string, integer, date-time, boolean. Each builder scans
 * SearchData and adds at most one criterion, except the string builder when multiple string
 * criteria are allowed. The search object is kept, but it is left out of XML and SOAP
 * serialization.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for QueryObject.
	/// </summary>
	[Serializable]
	public class QueryObject
	{
		private int					_pagenumber;
		private int					_pagesize;
		private ISearchObject		_searchObject;

		public SortData[] sortData = new SortData[0];
		public QueryCriteria[] queryCriteria = new QueryCriteria[0];

		public QueryObject()
		{
		}

		/// <summary>
		/// Paging and sort values are copied here, so later changes to the search object do not
		/// alter them. searchObject must not be null.
		/// </summary>
		public QueryObject(ISearchObject searchObject)
		{
			_searchObject = searchObject;
			_pagenumber = searchObject.PageNumber;
			_pagesize = searchObject.PageSize;

			sortData = new SortData[1];
			sortData[0] = new SortData();
			sortData[0].PropertyName = searchObject.OrderByName;
			sortData[0].sortOrder = searchObject.AscDesc;

			queryCriteria = CreateQueryCriteria(searchObject);
		}

		public QueryObject(ISearchObject searchObject, bool allowMultipleStringCriteria)
		{
			_searchObject = searchObject;
			_pagenumber = searchObject.PageNumber;
			_pagesize = searchObject.PageSize;

			sortData = new SortData[1];
			sortData[0] = new SortData();
			sortData[0].PropertyName = searchObject.OrderByName;
			sortData[0].sortOrder = searchObject.AscDesc;

			queryCriteria = CreateQueryCriteria(searchObject, allowMultipleStringCriteria);
		}

		/// <summary>
		/// The returned array keeps builder order, for example [string, integer, boolean] when no
		/// DATETIME entry exists.
		/// </summary>
		private QueryCriteria[] CreateQueryCriteria(ISearchObject searchObject, bool allowMultipleStringCriteria)
		{
			ArrayList list = new ArrayList();

			CreateStringQueryCriteria(searchObject, list, allowMultipleStringCriteria);
			CreateIntegerQueryCriteria(searchObject, list);
			CreateDateTimeQueryCriteria(searchObject, list);
			CreateBooleanQueryCriteria(searchObject, list);

			return (QueryCriteria[])list.ToArray(typeof(QueryCriteria));
		}

		private QueryCriteria[] CreateQueryCriteria(ISearchObject searchObject)
		{
			return CreateQueryCriteria(searchObject, false);
		}
		
		private void CreateStringQueryCriteria(ISearchObject searchObject, ArrayList list, bool allowMultipleStringCriteria)
		{
			foreach(SearchCollection data in searchObject.SearchData)
			{
				StringQueryCriteria criteria = new StringQueryCriteria();
				// The match type comes from Contains for every entry: true gives Contains, false
				// gives StartWith.
				criteria.CriteriaMatchType = searchObject.Contains ? (int)StringQueryCriteria.MatchType.Contains : (int)StringQueryCriteria.MatchType.StartWith;

				if(data.ColumnType == ColumnType.STRING)
				{
					// Value is turned into text with ToString, so it must not be null.
					criteria.Values = new string[]{data.Value.ToString()};
					criteria.PropertyNames = data.SearchColumns;
					// An entry with no columns adds nothing. Without multiple criteria, the loop
					// still stops at the first STRING entry, so later STRING entries are never
					// used.
					if(criteria.PropertyNames.Length > 0)
						list.Add(criteria);
					if(!allowMultipleStringCriteria)
						break;
				}
			}
		}

		private void CreateStringQueryCriteria(ISearchObject searchObject, ArrayList list)
		{
			CreateStringQueryCriteria(searchObject, list, false);
		}
		
		private void CreateIntegerQueryCriteria(ISearchObject searchObject, ArrayList list)
		{
			// One criterion object is filled by the first INT entry, and that entry ends the scan.
			IntegerQueryCriteria criteria = new IntegerQueryCriteria();
			criteria.CriteriaMatchType = (int)IntegerQueryCriteria.MatchType.EqualTo;

			foreach(SearchCollection data in searchObject.SearchData)
			{
				if(data.ColumnType == ColumnType.INT)
				{
					// The cast unboxes Value, so the entry must hold a boxed int. Any other type
					// throws InvalidCastException.
					criteria.Values = new int[]{(int)data.Value};
					criteria.PropertyNames = data.SearchColumns;
					// An override other than Default replaces EqualTo as this criterion's match
					// type.
					if(data.IntegerMatchTypeOverride != IntegerQueryCriteria.MatchType.Default)
					{
						criteria.CriteriaMatchType = (int)data.IntegerMatchTypeOverride;
					}
					break;
				}
			}
            // The criterion is added only when its column list is non-empty. When no INT entry
            // exists, that rests on the criterion's initial PropertyNames.
            if(criteria.PropertyNames.Length > 0)
                list.Add(criteria);
		}

		private void CreateDateTimeQueryCriteria(ISearchObject searchObject, ArrayList list)
		{
			DateTimeQueryCriteria criteria = new DateTimeQueryCriteria();
			criteria.CriteriaMatchType = (int)DateTimeQueryCriteria.MatchType.EqualTo;

			foreach(SearchCollection data in searchObject.SearchData)
			{
				if(data.ColumnType == ColumnType.DATETIME)
				{
					// Value must be a boxed DateTime, and only the first DATETIME entry is used.
					criteria.Values = new DateTime[]{(DateTime)data.Value};
					criteria.PropertyNames = data.SearchColumns;
					break;
				}
			}
			if(criteria.PropertyNames.Length > 0)
				list.Add(criteria);
		}

		private void CreateBooleanQueryCriteria(ISearchObject searchObject, ArrayList list)
		{
			BooleanQueryCriteria criteria = new BooleanQueryCriteria();
			criteria.CriteriaMatchType = (int)BooleanQueryCriteria.MatchType.EqualTo;

			foreach(SearchCollection data in searchObject.SearchData)
			{
				if(data.ColumnType == ColumnType.BOOL)
				{
					// Only the first BOOL entry is used. Its Value must be a boxed bool, and it is
					// stored as one value rather than an array.
					criteria.Values = (bool)data.Value;
					criteria.PropertyNames = data.SearchColumns;
					break;
				}
			}
			if(criteria.PropertyNames.Length > 0)
				list.Add(criteria);
		}

		[SoapElement(DataType="int", IsNullable=true)]
		public int PageNumber
		{
			get{return _pagenumber;}
			set{_pagenumber = value;}
		}

		[SoapElement(DataType="int", IsNullable=true)]
		public int PageSize
		{
			get{return _pagesize;}
			set{_pagesize = value;}
		}

		/// <summary>
		/// Read-only and ignored by XML and SOAP serialization, so after such a round trip this
		/// property is null.
		/// </summary>
		[XmlIgnore,SoapIgnore]
		public ISearchObject SearchObject
		{
			get{return _searchObject;}
		}

	}
}
