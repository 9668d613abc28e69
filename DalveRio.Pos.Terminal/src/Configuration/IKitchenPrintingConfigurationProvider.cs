using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Kitchen printer routing is exposed as separate collections: devices, the printers allowed at
    /// each terminal, printer groups with their routes, copy behaviors, and routes. Per-item and
    /// per-modifier lookups combine these collections.
    /// </summary>
    public interface IKitchenPrintingConfigurationProvider
    {
        IEnumerable<KitchenPrinterDevice> GetPrinterDevices();

        IEnumerable<KitchenPrintersAllowedAtTerminal> GetKitchenPrintersAllowedAtTerminals();

        IEnumerable<KitchenPrinterGroup> GetKitchenPrinterGroups();

        IEnumerable<KitchenPrinterGroupRoute> GetKitchenPrinterGroupRoutes();

        IEnumerable<KitchenPrinterCopyBehavior> GetKitchenPrinterCopyBehaviors();

        IEnumerable<KitchenPrinterRoute> GetKitchenPrinterRoutes();

        /// <summary>
        /// Returns all kitchen printers that this item has a route for.
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        ItemKitchenPrinters GetItemKitchenPrinters(int itemId);

        /// <summary>
        /// Returns all Kitchen Printers that this modifier has a route for.
        /// </summary>
        /// <param name="modifierId"></param>
        /// <returns></returns>
        ModifierKitchenPrinters GetModifierKitchenPrinters(int modifierId);

        /// <summary>
        /// Returns if there are any kitchen video adapters. Return -1 if there is no converter.
        /// </summary>
        /// <param name="profitCenterId"></param>
        int GetKitchenVideoAdapterByProfitCenter(int profitCenterId);
    }
}
