/*
 * Serves adapter configurations from an in-memory dictionary and calls the client only on the
 * first request for each key. Each fetched DTO is mapped to an AdapterConfiguration and wrapped in
 * IniFileServiceAdapterConfiguration before it is cached, so repeat calls return the same wrapper
 * instance.
 */
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Interfaces;
using DalveRio.Pos.Interfaces.Adapters;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public class CacheableAdapterConfigurationRepository : IAdapterConfigurationRepository
    {
        private readonly Dictionary<string, IniFileServiceAdapterConfiguration> _cache;
        readonly IAdapterConfigurationsClient _client;

        public CacheableAdapterConfigurationRepository(IAdapterConfigurationsClient client)
        {
            _cache = new Dictionary<string, IniFileServiceAdapterConfiguration>();
            _client = client;
        }
        public IniFileServiceAdapterConfiguration GetAdapterConfiguration(int enterpriseId, int id)
        {
            // The key includes enterpriseId, though the client is asked only by id, e.g. (3, 12)
            // and (5, 12) give "3:12" and "5:12" and fetch id 12 twice.
            var key = string.Format("{0}:{1}", enterpriseId, id);

            if (!_cache.ContainsKey(key))
            {
                // If Get throws, nothing is added, so the next call for the same key tries again.
                var dto = _client.Get(id);
                _cache.Add(key, new IniFileServiceAdapterConfiguration(MapToDomainObject(dto)));
            }

            return _cache[key];

        }

        /// <summary>
        /// Only Assembly and Settings are copied; Select throws if the DTO's Settings list is null.
        /// </summary>
        private AdapterConfiguration MapToDomainObject(AdapterConfigurationDto dto)
        {
            var domain = new AdapterConfiguration()
                {
                    Assembly = dto.Assembly,
                    Settings = dto.Settings.Select(s => new AdapterConfigurationSetting()
                        {
                            Name = s.Name,
                            Value = s.Value
                        }).ToList()
                };

            return domain;
        }
    }
}
