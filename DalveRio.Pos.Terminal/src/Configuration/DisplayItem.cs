/*
 * Extends Item with a list of the choice group ids assigned to it.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class DisplayItem : Item
    {
        #region Properties

        public List<int> AssignedChoiceGroups { get; set; }

        #endregion Properties
    }
}
