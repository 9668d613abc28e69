using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Terminal.Configuration {
    /// <summary>
    /// Configuration provider for web order terminal
    /// </summary>
    public interface IWebOrderTerminalConfigurationProvider : IOrderBaseTerminalConfigurationProvider {
        /// <summary>
        /// Gets the terminal to use for imports of web orders
        /// </summary>
        /// <param name="enterpriseId">Store contextual enterprise id data</param>
        /// <param name="storeId">Store contextual store id data</param>
        /// <returns></returns>
        int? GetDefaultTerminal(int enterpriseId, int storeId);

        /// <summary>
        /// Employee used when importing web orders, paired with GetDefaultTerminal. Null means none
        /// is configured for the enterprise and store.
        /// </summary>
        int? GetDefaultEmployee(int enterpriseId, int storeId);

        /// <summary>
        /// If false (default), previously loaded data is cleared out to save memory between orders. 
        /// To optimize sequential import of web orders, set to true, which will prevent data being cleared out between orders.
        /// </summary>
        bool AllowCaching { get; set; }

        /// <summary>
        /// Loads all relevent data for the list of transactions provided.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="terminalInstanceAttributes"></param>
        void PreLoadData(Order order, TerminalInstanceAttributes terminalInstanceAttributes);

        /// <summary>
        /// Denotes if the preloaded data is up to date. 
        /// This is false if preloaded data does not exist or data is otherwise cleared.
        /// </summary>
        bool IsLoaded { get; }
    }
}
