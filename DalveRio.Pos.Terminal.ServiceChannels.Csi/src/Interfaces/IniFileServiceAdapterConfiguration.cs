using DalveRio.Pos.Terminal;

namespace DalveRio.Pos.Interfaces
{
    /// <summary>
    /// An adapter configuration as a service adapter reads it: the assembly and settings that
    /// AdapterConfiguration writes to its INI file.
    /// </summary>
    public class IniFileServiceAdapterConfiguration
    {
        public IniFileServiceAdapterConfiguration(AdapterConfiguration configuration)
        {
            Configuration = configuration;
        }

        public AdapterConfiguration Configuration { get; }
    }
}
