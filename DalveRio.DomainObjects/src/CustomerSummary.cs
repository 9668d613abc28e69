/*
 * CustomerSummary keeps a customer's ID, name and OU along with an ordered list of its
 * EnterpriseSummary children. The Enterprises array property copies the list on read and replaces
 * its contents on write. The index, add, remove and find methods work on the list directly, and
 * sorting uses the name.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.DomainObjects
{
	[Serializable]
	public class CustomerSummary : IComparable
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
		public string OU = string.Empty;

		private readonly List<EnterpriseSummary> _enterprises = new List<EnterpriseSummary>();

		public CustomerSummary()
		{
		}
		
		public CustomerSummary(int id, string name, string ou)
		{
			this.ID = id;
			this.Name = name;
			this.OU = ou;
		}
        public EnterpriseSummary GetEnterpriseAt(int index)
        {
            return this._enterprises[index];
        }

        public void AddEnterprise(EnterpriseSummary store)
        {
			this._enterprises.Add(store);
        }

		public void RemoveEnterpriseAt(int index)
		{
			this._enterprises.RemoveAt(index);
		}

		public int EnterpriseCount
		{
			get {return this._enterprises.Count;}
		}

		public EnterpriseSummary[] Enterprises
		{
			// Returns a new array on each call, so changes to that array do not reach the list.
			get {return this._enterprises.ToArray(); }
            set
            {
                this._enterprises.Clear();
                // A null value makes AddRange throw after the list has already been cleared.
                this._enterprises.AddRange(value);
            }
        }

        public EnterpriseSummary FindEnterprise(int entId) 
        {
            // Returns the first enterprise with a matching ID, or null.
            return this._enterprises.Find((e) => { return e.ID == entId; });
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            CustomerSummary other = obj as CustomerSummary;
            // Compares Names with the current culture's rules and expects obj to be a
            // CustomerSummary.
            return this.Name.CompareTo(other.Name);
        }

        #endregion
    }
}
