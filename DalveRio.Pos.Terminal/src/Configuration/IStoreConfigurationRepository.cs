using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Repository for store configuration
    /// </summary>
    public interface IStoreConfigurationRepository {
        /// <summary>
        /// Get store configuration from a context id
        /// </summary>
        /// <param name="contextId">Context Id</param>
        /// <returns>Store configuration from the database</returns>
        StoreConfiguration GetStoreByContextId(Guid contextId);

        /// <summary>
        /// Search Stores by store name
        /// </summary>
        /// <param name="searchName">Serach Store name</param>
        /// <param name="pageIndex">Page index</param>
        /// <param name="pageSize">Page size</param>
        /// <returns>Result of search from store table</returns>
        IEnumerable<StoreSearchResult> SearchStores(string searchName, int pageIndex = 0, int pageSize = 50);

        /// <summary>
        /// Get TWS connection properties.
        /// </summary>
        /// <param name="contextId">GO context guid.</param>
        /// <returns>Connection properties.</returns>
        TwsConnectionProperties GetTwsConnectionProperties(Guid contextId);
    }
}
