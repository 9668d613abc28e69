/*
 * ContextAwareListItem extends GenericListItem with the customer, enterprise, division and store
 * names and IDs of an item's context. Each is a plain property over a private field.
 */
using System;

namespace DalveRio.DomainObjects
{
	[Serializable]
	public class ContextAwareListItem : GenericListItem
	{	
		#region Properties
		public string CustomerName
		{
			get { return this._customerName; }
			set {this._customerName = value;}
		}

        public int CustomerID
		{
			get { return this._customerID; }
			set {this._customerID = value;}
		}

		public string EnterpriseName
		{
			get { return this._enterpriseName; }
			set {this._enterpriseName = value;}
		}
        
		public int EnterpriseID
		{
			get { return this._enterpriseID; }
			set {this._enterpriseID = value;}
		}

		public string DivisionName
		{
			get { return this._divisionName; }
			set {this._divisionName = value;}
		}
		
		public int DivisionID
		{
			get { return this._divisionID; }
			set {this._divisionID = value;}
		}

		public string StoreName
		{
			get { return this._storeName; }
			set {this._storeName = value;}
		}
        
		public int StoreID
		{
			get { return this._storeID; }
			set {this._storeID = value;}
		}
		#endregion

		#region Fields
		/// <summary>
		/// These defaults apply to every instance, because the parameterless constructor is the
		/// only one: names start empty and IDs start at -1 until assigned.
		/// </summary>
		private string _customerName = string.Empty;
		private int _customerID = -1;
		private string _enterpriseName = string.Empty;
		private int _enterpriseID = -1;
		private string _divisionName = string.Empty;
		private int _divisionID = -1;
		private string _storeName = string.Empty;
		private int _storeID = -1;
		#endregion

		#region Constructors
		public ContextAwareListItem()
		{
		}
		#endregion
	}
}
