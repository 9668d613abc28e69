/*
 * Carries one adapter configuration as received from the service; the repository keeps only
 * Assembly and Settings when it builds the domain object.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class AdapterConfigurationDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Category { get; set; }
        public int MetadataId { get; set; }
        public string Assembly { get; set; }
        public List<AdapterConfigurationSettingDto> Settings { get; set; }
    }
}
