/*
 * A generic list base for order collections; FindAtIndex returns default(T) instead of throwing
 * when the index lies outside 0..Count-1.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class OrderCollection<T> : List<T> where T : IConfigurationObject, new()
    {
        public T FindAtIndex(int index)
        {
            if (index < Count && index >= 0)
                return this[index];
            return default(T);
        }
    }
}
