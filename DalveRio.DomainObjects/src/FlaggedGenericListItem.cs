/*
 * FlaggedGenericListItem adds a boolean Flag to GenericListItem.
 */
using System;

namespace DalveRio.DomainObjects
{
	[Serializable]
	public class FlaggedGenericListItem : GenericListItem
	{	
		#region Properties
		public bool Flag
		{
			get { return this._flag; }
			set {this._flag = value;}
		}
		#endregion

		#region Fields
		private bool _flag;
		#endregion

		#region Constructors
		public FlaggedGenericListItem()
		{
		}

		public FlaggedGenericListItem(string name, int id, bool flag)
			: base(name, id, flag)
		{
			// The flag is passed to the base constructor and also stored here, where the Flag
			// property reads it.
			this._flag = flag;
		}
		#endregion
	}
}
