/*
 * A named group of profit centers listed by id, with an auto-update flag and a charging pattern
 * string.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class ProfitCenterGroup
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsAutoUpdate { get; set; }
        public string ChargingPattern { get; set; }
        public List<int> ProfitCenters { get; set; }
    }
}
