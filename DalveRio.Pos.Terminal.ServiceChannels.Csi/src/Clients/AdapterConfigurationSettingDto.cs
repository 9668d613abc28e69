/*
 * One named setting value of an adapter configuration, copied as is into the domain setting.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class AdapterConfigurationSettingDto
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
