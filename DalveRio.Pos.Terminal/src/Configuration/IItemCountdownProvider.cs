using System.Collections.Generic;
using System.Threading.Tasks;

namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Item countdown data is organised as galleys that contain groups, and groups that contain
    /// items. When isGalleyMode is passed, the same galleyId and groupId pair is resolved in that
    /// mode. Out-of-stock ("86") state is tracked separately, per terminal attributes.
    /// </summary>
    public interface IItemCountdownProvider
    {
        IcdGalley GetIcdGalleyById(int galleyId);

        IEnumerable<IcdGalley> GetIcdGalleys();

        /// <summary>
        /// Takes the galley, the group and the mode, because a group identifier alone is not enough
        /// to locate the group when galley mode is involved.
        /// </summary>
        Task<IcdGroup> GetIcdGroupByIdAsync(int galleyId, int groupId, bool isGalleyMode);

        Task<IcdGroupListItem> GetGroupListItemByIdAsync(int galleyId, int groupId, bool isGalleyMode);

        IEnumerable<IcdGroup> GetIcdGroups();

        IEnumerable<IcdGroup> GetIcdGroupsByGalleyId(int galleyId);

        IEnumerable<IcdItem> GetIcdItems();

        /// <summary>
        /// Returns only the items of the one group selected by galleyId, groupId and the mode.
        /// </summary>
        IEnumerable<IcdItem> GetIcdItemsByGroupId(int galleyId, int groupId, bool isGalleyMode);
        
        /// <summary>
        /// Adjusts the onhand quantities of range or individual items in the specified item group.
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="adjustments"></param>
        /// <returns>The updated IcdGrup of the specified groupId</returns>
        Task<IcdGroup> AdjustQuantityOnHandAsync(int galleyId, int groupId, List<IcdItemAdjustment> adjustments, bool isGalleyMode);

        /// <summary>
        /// Processes the quantities after order items were tendered. This will adjust the onhand quantities after the tender operation and upload the results.
        /// </summary>
        /// <param name="galleyId"></param>
        /// <param name="groupId"></param>
        /// <param name="adjustments"></param>
        /// <returns></returns>
        Task<IcdGroup> AdjustQuantityAfterTenderAsync(int galleyId, int groupId, List<IcdItemAdjustment> adjustments, bool isGalleyMode);
        
        /// <summary>
        /// Uploads the specified 86'd Item to the master DB to persists and transmit the message to all other terminals.
        /// </summary>
        /// <param name="is86ing"></param>
        /// <param name="terminalAttributes"></param>
        /// <param name="item"></param>
        void Upload86Status(bool is86ing, TerminalInstanceAttributes terminalAttributes, Smu86Item item);

        /// <summary>
        /// Asynchronous form of Upload86Status, taking the same arguments. is86ing set to true
        /// marks the item out of stock, and false clears that mark.
        /// </summary>
        Task Upload86StatusAsync(bool is86ing, TerminalInstanceAttributes terminalAttributes, Smu86Item item);

        /// <summary>
        /// Flushes the local download updates and caches them to the local database.
        /// </summary>
        void FlushLocalUpdates();

        /// <summary>
        /// Transmit a message to update all other terminals
        /// </summary>
        /// <param name="is86ing"></param>
        /// <param name="terminalAttributes"></param>
        /// <param name="item"></param>
        void Broadcast86Status(bool is86ing, TerminalInstanceAttributes terminalAttributes, Smu86Item item);

        /// <summary>
        /// Returns a list of Item Ids that are currently flagged as 86ed.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <param name="profitCenterId"></param>
        /// <returns></returns>
        List<int> ItemIds86ed(TerminalInstanceAttributes terminalAttributes, int profitCenterId);

        /// <summary>
        /// Asynchronous form of ItemIds86ed for one profit center. Items86ed, by contrast, takes no
        /// profit center.
        /// </summary>
        Task<List<int>> ItemIds86edAsync(TerminalInstanceAttributes terminalAttributes, int profitCenterId);

        /// <summary>
        /// Gets a list of all Item Ids that are currently flagged as 86ed.
        /// </summary>
        /// <param name="terminalAttributes"></param>
        /// <returns></returns>
        List<Smu86Item> Items86ed(TerminalInstanceAttributes terminalAttributes);

        /// <summary>
        /// Save the 86 state without uploading to the server.
        /// </summary>
        /// <param name="is86ing"></param>
        /// <param name="terminalAttributes"></param>
        /// <param name="item"></param>
        void Save86State(bool is86ing, TerminalInstanceAttributes terminalAttributes, Smu86Item item);
    }
}
