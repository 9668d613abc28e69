/*
 * DivisionSummary keeps a division's ID, name and OU along with an ordered list of its
 * StoreSummary children. The Stores property copies the list on read and replaces its contents on
 * write. The index and find methods work on the list itself, and CompareTo orders divisions by
 * name.
 */
using System;
using System.Collections.Generic;

namespace DalveRio.DomainObjects
{
	[Serializable]
	public class DivisionSummary : IComparable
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

		private List<StoreSummary> _stores = new List<StoreSummary>();

		public DivisionSummary()
		{
		}

		public DivisionSummary(int id, string name, string ou)
		{
			this.ID = id;
			this.Name = name;
			this.OU = ou;
		}

		public StoreSummary GetStoreAt(int index)
		{
			return this._stores[index];
		}

        public void AddStore(StoreSummary store)
        {
			this._stores.Add(store);
        }

		public void RemoveStoreAt(int index)
		{
			this._stores.RemoveAt(index);
		}

		public int StoreCount
		{
			get {return this._stores.Count;}
		}

		public StoreSummary[] Stores
		{
			// Returns a new array on each call, so changes to that array do not reach the list.
			get {return this._stores.ToArray(); }
            set
            {
                this._stores.Clear();
                this._stores.AddRange(value);
            }
		}

        public StoreSummary FindStore(int storeId)
        {
            // Returns the first store with a matching ID, or null.
            return this._stores.Find((s) => { return s.ID == storeId; });
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            DivisionSummary other = obj as DivisionSummary;
            // Compares Names with the current culture's rules and expects obj to be a
            // DivisionSummary.
            return this.Name.CompareTo(other.Name);
        }

        #endregion
    }
}
