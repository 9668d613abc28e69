using System;
using System.Collections;

namespace DalveRio.DomainObjects.Layout
{
	/// <summary>
	/// A simple System.Collections.CollectionBase subtype that makes it easy to
	/// accumulate a List of LayoutObject objects (which would otherwise need
	/// an intermediate ArrayList.
	/// </summary>
	[Serializable]
	public class LayoutObjectCollection : CollectionBase
	{
		
		/// <summary>
		/// Typed wrapper, so only LayoutObject values go through this Add.
		/// </summary>
		public void Add( LayoutObject obj )
		{
			InnerList.Add( obj );
		}

		public LayoutObject this[ int i ]
		{
			get { return (LayoutObject) InnerList[i]; }
			set { InnerList[i] = value; }
		}
	}
}
