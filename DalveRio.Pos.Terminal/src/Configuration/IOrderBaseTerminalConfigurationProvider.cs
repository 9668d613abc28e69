/*
 * Extends the terminal configuration contract with item lookup and choice-group queries, each
 * scoped to one terminal through TerminalInstanceAttributes. Load, inherited from
 * IConfigurationProvider, lets the data behind these queries be reloaded.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    public interface IOrderBaseTerminalConfigurationProvider : ITerminalConfigurationProvider, IConfigurationProvider
    {
        /// <summary>
        /// Unpaged counterpart of SearchDisplayItems that returns Item rather than DisplayItem.
        /// </summary>
        IEnumerable<Item> SearchItems(TerminalInstanceAttributes terminalAttributes, ItemSearchFilter filter);

        /// <summary>
        /// Returns the first item that is found lookedup by item.Sku
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="sku"></param>
        /// <returns></returns>
        Item FindBySku(TerminalInstanceAttributes terminalAttributes, string sku);

        /// <summary>
        /// pageIndex and pageSize default to 0 and 15, so a call that omits them asks for page 0
        /// with size 15.
        /// </summary>
        IEnumerable<DisplayItem> SearchDisplayItems(TerminalInstanceAttributes terminalAttributes, ItemSearchFilter filter, int pageIndex = 0, int pageSize = 15);

        /// <summary>
        /// Same paging defaults as SearchDisplayItems, but takes no filter.
        /// </summary>
        IEnumerable<DisplayItem> GetDisplayItems(TerminalInstanceAttributes terminalAttributes, int pageIndex = 0, int pageSize = 15);

        IEnumerable<ItemAndChoiceGroup> GetItemChoiceGroups(TerminalInstanceAttributes terminalAttributes);

        IEnumerable<ChoiceGroup> GetChoiceGroups(TerminalInstanceAttributes terminalAttributes);

        IEnumerable<ModifierAndChoiceGroup> GetChoiceGroupModifiers(TerminalInstanceAttributes terminalAttributes);
    }
}
