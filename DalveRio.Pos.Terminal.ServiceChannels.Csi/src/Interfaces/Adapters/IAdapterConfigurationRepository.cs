namespace DalveRio.Pos.Interfaces.Adapters
{
    /// <summary>
    /// Gives the configuration of one adapter of an enterprise, ready to be read as INI settings.
    /// </summary>
    public interface IAdapterConfigurationRepository
    {
        IniFileServiceAdapterConfiguration GetAdapterConfiguration(int enterpriseId, int id);
    }
}
