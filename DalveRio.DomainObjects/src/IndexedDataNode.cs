using System;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for IndexedDataNode.
	/// </summary>
	[Serializable]
	public class IndexedDataNode
	{
		public int ID;
		public Object Data;
	}
}
