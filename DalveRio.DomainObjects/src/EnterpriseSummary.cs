/*
 * EnterpriseSummary describes an enterprise with its ID, name, OU, parent, type, currency and
 * date-time settings, up to five language codes, and two child lists: divisions and allow-override
 * controls. Each list is exposed through an array property that copies on read and replaces on
 * write, and through index, add, remove, count and find members that act on the list directly. The
 * chained constructors build up from ID, name and OU, then add the settings and then the
 * languages. CompareTo orders enterprises by name.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for EnterpriseSummary.
	/// </summary>
	/// 
	[Serializable]
	public class EnterpriseSummary : IComparable
	{
		private int _id;
		public int ID
		{
			get { return this._id; }
			set {this._id = value;}
		}
		private string _name = String.Empty;
		public string Name
		{
			get { return this._name; }
			set {this._name = value;}
		}

		/// <summary>
		/// Stays -1 unless one of the longer constructors or the caller sets it.
		/// </summary>
		public int ParentEntID = -1;

		public string OU = string.Empty;

		public string CurrencyID = string.Empty;

		public string DateTimeID = string.Empty;

		public string CurrencyInfo = string.Empty;

		public string DateTimeInfo = string.Empty;

		public int EnterpriseType;

        public ServerList Servers = new ServerList();

        private const int MAX_NUMBER_LANGUAGES = 5;
        
		/// <summary>
		/// Starts as five null slots; the constructors that take languages replace the whole array
		/// with the caller's, whatever its length.
		/// </summary>
		public string[] Languages = new string[MAX_NUMBER_LANGUAGES];

		private List<DivisionSummary> _divisions = new List<DivisionSummary>();
		private List<AllowOverrideControlSummary> _allowOverrideControls = new List<AllowOverrideControlSummary>();

		#region Constructors
		public EnterpriseSummary()
		{
		}

		public EnterpriseSummary(int id, string name, string ou)
		{
			this.ID = id;
			this.Name = name;
			this.OU = ou;
		}

		public EnterpriseSummary(int id, string name, string ou, string currencyID, string dateTimeID, string currencyInfo, string dateTimeInfo, int parentEntID, int enterpriseType) : this(id, name, ou)
		{
			this.CurrencyID = currencyID;
			this.DateTimeID = dateTimeID;
			this.CurrencyInfo = currencyInfo;
			this.DateTimeInfo = dateTimeInfo;
			this.ParentEntID = parentEntID;
			this.EnterpriseType = enterpriseType;
		}

		public EnterpriseSummary(int id, string name, string ou, string[] languages) : this(id, name, ou)
		{
			// Keeps the caller's array by reference, so later changes made to it by the caller
			// show up here.
			this.Languages = languages;
		}

		public EnterpriseSummary(int id, string name, string ou, string currencyID, string dateTimeID, string currencyInfo, string dateTimeInfo, int parentEntID, int enterpriseType, string[] languages) :
			this(id, name, ou, currencyID, dateTimeID, currencyInfo, dateTimeInfo, parentEntID, enterpriseType)
		{
			this.Languages = languages;
		}

		#endregion

		public DivisionSummary GetDivisionAt(int index)
		{
			return this._divisions[index];
		}

        public void AddDivision(DivisionSummary store)
        {
			this._divisions.Add(store);
        }

		public void RemoveDivisionAt(int index)
		{
			this._divisions.RemoveAt(index);
		}

		public int DivisionCount
		{
			get {return this._divisions.Count;}
		}

		public DivisionSummary[] Divisions
		{
			// Returns a new array on each call; a null value passed to the setter makes AddRange
			// throw after the list has been cleared.
			get {return this._divisions.ToArray(); }
            set
            {
                this._divisions.Clear();
                this._divisions.AddRange(value);
            }
        }

        public DivisionSummary FindDivision(int divisionId)
        {
            // Returns the first division with a matching ID, or null.
            return this._divisions.Find((d) => { return d.ID == divisionId; });
        }

		public AllowOverrideControlSummary GetAllowOverrideControlAt(int index)
		{
			return this._allowOverrideControls[index];
		}

		public void AddAllowOverrideControl(AllowOverrideControlSummary allowOverrideControl)
		{
			this._allowOverrideControls.Add(allowOverrideControl);
		}

		public void RemoveAllowOverrideControlAt(int index)
		{
			this._allowOverrideControls.RemoveAt(index);
		}

		public int AllowOverrideControlCount
		{
			get {return this._allowOverrideControls.Count;}
		}

		public AllowOverrideControlSummary[] AllowOverrideControls
		{
			get {return this._allowOverrideControls.ToArray(); }
			set
			{
				this._allowOverrideControls.Clear();
				this._allowOverrideControls.AddRange(value);
			}
		}

		public AllowOverrideControlSummary FindAllowOverrideControl(int formId)
		{
			// Matches FormId only, so when several controls share a form, the first one in list
			// order is returned; null if none match.
			return this._allowOverrideControls.Find((c) => { return c.FormId == formId; });
		}

		#region IComparable Members

		public int CompareTo(object obj)
		{
			EnterpriseSummary entSummaryObj = obj as EnterpriseSummary;
			// Compares Names with the current culture's rules and expects obj to be an
			// EnterpriseSummary.
			return this.Name.CompareTo(entSummaryObj.Name);
		}

		#endregion
	}

	/// <summary>
	/// Summary description for AllowOverrideControlSummary.
	/// </summary>
	/// 
	[Serializable]
	public class AllowOverrideControlSummary
	{
		/// <summary>
		/// FormId and ControlId stay -1 until set; EnterpriseSummary.FindAllowOverrideControl looks
		/// entries up by FormId.
		/// </summary>
		public bool AllowOverrideFlag;
		public int FormId = -1;
		public int ControlId = -1;
	}
}
