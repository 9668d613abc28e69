namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// IConfigurationProvider allows an implementer to declare that its configuration
    /// may be loaded or reloaded from a data source at any time.
    /// </summary>
    public interface IConfigurationProvider
    {
        /// <summary>
        /// Implementers may have this called again at any time, so a second call must replace
        /// earlier loaded state rather than add to it.
        /// </summary>
        void Load();
    }
}
