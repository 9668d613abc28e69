using System;

namespace DalveRio.DomainObjects.Layout
{
	/// <summary>
	/// Object for searching LayoutObject types
	/// </summary>
	public class LayoutObjectTypeSearchObject : GenericSearchObject	
	{
		/// <summary>
		/// Values start at 1, so 0 is not a member of this enum.
		/// </summary>
		public enum LayoutObjectValidFilterTypes
		{
			ProductClass = 1,
			ItemGroup,
			ReportCategory,
			ProfitCenter
		}

		/// <summary>
		/// The type of LayoutObject to search
		/// </summary>
		public int TypeID;

		/// <summary>
		/// Clone object
		/// </summary>
		/// <returns>New LayoutObjectTypeSearchObject</returns>
		public override object Clone()
		{
            // base.Clone must return this runtime type or the cast throws.
            LayoutObjectTypeSearchObject newObj = (LayoutObjectTypeSearchObject)base.Clone();
			newObj.TypeID = this.TypeID;
			return newObj;
		}
	}
}
