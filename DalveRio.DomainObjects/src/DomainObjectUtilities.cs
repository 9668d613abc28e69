/*
 * Moves an entry within an ArrayList by matching the ID of its IGenericListItem items.
 */
using System.Collections;

namespace DalveRio.DomainObjects
{
	/// <summary>
	/// Summary description for DomainObjectUtilities.
	/// </summary>
	public class DomainObjectUtilities
	{
		/// <summary>
		/// Only the first match moves, and a missing ID leaves the list unchanged. newIndex counts
		/// positions after removal: with IDs [1,2,3], moving 3 to 0 gives [3,1,2].
		/// </summary>
		public static void MoveGenericListItem(ArrayList list, int id, int newIndex)
		{
			for (int i=0; i<list.Count; i++)
			{
				IGenericListItem item = list[i] as IGenericListItem;

				if (item != null && item.ID == id)
				{
					list.RemoveAt(i);
					list.Insert(newIndex, item);
					return;
				}
			}		
		}

		public static void MoveGenericListItemToTop(ArrayList list, int id)
		{
			DomainObjectUtilities.MoveGenericListItem(list, id, 0);
		}
	}
}
