/*
 * Describes a profit center group by id, name, auto-update flag and charging pattern, and lists
 * its member profit centers by id.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    public class ProfitCenterGroupDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsAutoUpdate { get; set; }
        public string ChargingPattern { get; set; }
        public List<int> ProfitCenters { get; set; }
    }
}
