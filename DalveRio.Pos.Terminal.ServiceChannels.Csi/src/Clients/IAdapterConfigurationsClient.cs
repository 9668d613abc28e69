/*
 * Declares a client contract that fetches one adapter configuration by its integer id.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public interface IAdapterConfigurationsClient
    {
        AdapterConfigurationDto Get(int id);
    }
}
