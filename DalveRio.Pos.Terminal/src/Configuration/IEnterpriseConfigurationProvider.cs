using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Configuration interface to handle everything that needs to be specified enterprise wide.
    /// </summary>
    public interface IEnterpriseConfigurationProvider : IConfigurationProvider
    {
        /// <summary>
        /// Returns the languages configured for the given enterprise. The result is enumerable, so
        /// callers must not assume a count before iterating.
        /// </summary>
        IEnumerable<LanguageInfo> GetLanguages(int enterpriseId);
    }
}
