/*
 * Groups display items under the galley, group and logical ids and names they are shown with.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class GalleyDisplayData
    {
        public int GalleyId { get; set; }
        public string GalleyName { get; set; }

        public int GroupId { get; set; }
        public string GroupName { get; set; }

        public int LogicalId { get; set; }
        public string LogicalName { get; set; }

        public List<GalleyDisplayItem> Items { get; set; }
    }

    /// <summary>
    /// Adds display names for the item and its modifier to the inherited quantity and threshold
    /// fields.
    /// </summary>
    public class GalleyDisplayItem : IcdItem
    {
        public string Name { get; set; }
        public string ModifierName { get; set; }
    }
}
