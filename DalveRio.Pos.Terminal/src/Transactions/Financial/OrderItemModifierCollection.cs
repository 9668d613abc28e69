/*
 * Keeps an item's modifiers as a plain list and counts those with a positive unit price; zero or
 * negative prices and quantities play no part.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class OrderItemModifierCollection : List<OrderItemModifier>
    {
        public int NumberOfPricedModifiers
        {
            get
            {
                var numberOfModifiers = 0;

                foreach (var modifier in this)
                {
                    if (modifier.Price > 0)
                        numberOfModifiers++;
                }

                return numberOfModifiers;
            }
        }
    }
}
