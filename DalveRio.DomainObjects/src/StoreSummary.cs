/*
 * Summarizes a store by ID, name, OU string and time zone, and sorts stores by Name.
 * CreateContextFromSummaries builds a Context from enterprise, division and store summaries. It
 * takes IDs and names from all three, but date-time and currency info from the enterprise only.
 */
using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for StoreSummary.
	/// </summary>
	[Serializable]
	public class StoreSummary : IComparable
	{
		private int _id;
		private string _name = string.Empty;
		/// <summary>
		/// Each instance gets its own default TimeZoneInfo, which uses server time until changed.
		/// </summary>
		private TimeZoneInfo _tz = new TimeZoneInfo();

        public string OU = string.Empty;

		public StoreSummary()
		{
			
		}

		public StoreSummary(int id, string name, string ou)
		{
			ID = id;
			Name = name;
            OU = ou;
		}

		public int ID
		{
			get{return _id;}
			set{_id = value;}
		}
		public string Name
		{
			get{return _name;}
			set{_name = value;}
		}
		public TimeZoneInfo TimeZone
		{
			get{return _tz;}
			set{_tz = value;}
		}

		public static Context CreateContextFromSummaries(EnterpriseSummary enterprise, DivisionSummary division, StoreSummary store)
		{
			Context context = new Context();
			context.EnterpriseID = enterprise.ID;
			context.EnterpriseName = enterprise.Name;
			context.DivisionID = division.ID;
			context.DivisionName = division.Name;
			context.StoreID = store.ID;
			context.StoreName = store.Name;
			context.EnterpriseDateTimeInfo = enterprise.DateTimeInfo;
			context.EnterpriseCurrencyInfo = enterprise.CurrencyInfo;

			return context;
		}

		/// <summary>
		/// Names are compared with culture-sensitive string comparison, and obj must be a
		/// StoreSummary.
		/// </summary>
		public int CompareTo(object obj)
		{
			StoreSummary booSummary = obj as StoreSummary;
			return Name.CompareTo(booSummary.Name);
		}
	}
}
