/*
 * Wraps two clients. The countdown client serves the galley, group and item reads and the quantity
 * adjustments; the SMU proxy carries the status request that returns the 86 list, and the 86
 * uploads. The synchronous reads block on the client's tasks with Result and rebuild the galley
 * tree on every call. The 86 methods share one list of pending changes, locked on the list itself:
 * Save86State appends to it, Items86ed lays it over the server's list, and FlushLocalUpdates
 * empties it into a single upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    /// <summary>
    /// Item countdown and 86 state of the terminal, read from and written to the configuration
    /// services of the terminal's API server. The server keeps the store's 86 list and hands it to
    /// every terminal with its status reply, so an upload is what reaches the other terminals.
    /// States saved with Save86State stay here until FlushLocalUpdates uploads them.
    /// </summary>
    public class ItemCountdownProvider : IItemCountdownProvider
    {
        /// <summary>
        /// Serves galleys, groups and quantity adjustments; the 86 state goes only through _smu.
        /// </summary>
        private readonly IItemCountdownConfigurationClient _client;
        private readonly ISmuClientProxy _smu;
        private readonly int _terminalId;
        /// <summary>
        /// Pending changes in the order they were saved, and also the lock object for every access
        /// to them. Only FlushLocalUpdates removes entries.
        /// </summary>
        private readonly List<Smu86ItemStateChange> _saved = new List<Smu86ItemStateChange>();

        /// <summary>
        /// Both clients are built from the same API server, SSL setting and store credential.
        /// </summary>
        public ItemCountdownProvider(TerminalInstanceAttributes terminalAttributes)
            : this(new ItemCountdownConfigurationClient(terminalAttributes.ApiServer, terminalAttributes.UseSsl,
                    terminalAttributes.StoreCredentialUsername, terminalAttributes.StoreCredenitalPassword),
                new SmuClientProxy(terminalAttributes.ApiServer, terminalAttributes.UseSsl,
                    terminalAttributes.StoreCredentialUsername, terminalAttributes.StoreCredenitalPassword),
                terminalAttributes.TerminalId)
        {
        }

        public ItemCountdownProvider(IItemCountdownConfigurationClient client, ISmuClientProxy smu, int terminalId)
        {
            _client = client;
            _smu = smu;
            _terminalId = terminalId;
        }

        /// <summary>
        /// Fetches every galley with all of its groups before picking one; null when no galley has
        /// the id.
        /// </summary>
        public IcdGalley GetIcdGalleyById(int galleyId)
        {
            return GetIcdGalleys().FirstOrDefault(g => g.Id == galleyId);
        }

        public IEnumerable<IcdGalley> GetIcdGalleys()
        {
            // Each galley fetches its own groups, so 2 galleys of 3 groups each cost 1 galley
            // call, 2 group-list calls and 6 group calls.
            return _client.GetGalleyListAsync().Result.Select(g => new IcdGalley
            {
                Id = g.Id,
                Name = g.Name,
                DisplayFrequency = g.DisplayFrequency,
                KitchenPrinterGroupId = g.KitchenPrinterGroupId,
                Groups = GetIcdGroupsByGalleyId(g.Id).ToList()
            }).ToList();
        }

        public async Task<IcdGroup> GetIcdGroupByIdAsync(int galleyId, int groupId, bool isGalleyMode)
        {
            return IcdGroupDto.ToDomain(await _client.GetGroupAsync(galleyId, groupId, isGalleyMode));
        }

        public async Task<IcdGroupListItem> GetGroupListItemByIdAsync(int galleyId, int groupId, bool isGalleyMode)
        {
            // Only the group list is fetched; an unknown id returns null.
            var group = (await _client.GetGroupListAsync(galleyId, isGalleyMode)).FirstOrDefault(g => g.Id == groupId);
            return group == null ? null : IcdGroupListItemDto.ToDomain(group);
        }

        public IEnumerable<IcdGroup> GetIcdGroups()
        {
            return _client.GetGalleyListAsync().Result.SelectMany(g => GetIcdGroupsByGalleyId(g.Id)).ToList();
        }

        public IEnumerable<IcdGroup> GetIcdGroupsByGalleyId(int galleyId)
        {
            // The list is requested with isGalleyMode false and filtered to this galley; each
            // group is then fetched in full using the IsGalleyMode flag it reported.
            return _client.GetGroupListAsync(galleyId, false).Result
                .Where(g => g.GalleyId == galleyId)
                .Select(g => GetIcdGroupByIdAsync(galleyId, g.Id, g.IsGalleyMode).Result).ToList();
        }

        public IEnumerable<IcdItem> GetIcdItems()
        {
            return GetIcdGroups().SelectMany(g => g.Items).ToList();
        }

        public IEnumerable<IcdItem> GetIcdItemsByGroupId(int galleyId, int groupId, bool isGalleyMode)
        {
            return GetIcdGroupByIdAsync(galleyId, groupId, isGalleyMode).Result.Items;
        }

        public async Task<IcdGroup> AdjustQuantityOnHandAsync(int galleyId, int groupId, List<IcdItemAdjustment> adjustments, bool isGalleyMode)
        {
            // Returns the group as the server gives it back after the adjustment.
            return IcdGroupDto.ToDomain(await _client.AdjustQuantities(galleyId, groupId, ToDtos(adjustments, isGalleyMode)));
        }

        public async Task<IcdGroup> AdjustQuantityAfterTenderAsync(int galleyId, int groupId, List<IcdItemAdjustment> adjustments, bool isGalleyMode)
        {
            return IcdGroupDto.ToDomain(await _client.AdjustQuantitiesAfterTender(galleyId, groupId, ToDtos(adjustments, isGalleyMode)));
        }

        private static List<QuantityAdjustmentDto> ToDtos(List<IcdItemAdjustment> adjustments, bool isGalleyMode)
        {
            // Every adjustment in the batch carries the same isGalleyMode flag.
            return adjustments.Select(a => new QuantityAdjustmentDto(a.ItemId, a.ModifierId, a.Quantity) { IsGalleyMode = isGalleyMode }).ToList();
        }

        public void Upload86Status(bool is86ing, TerminalInstanceAttributes terminalAttributes, Smu86Item item)
        {
            // Uploads at once as a one-change request; the pending list is neither read nor
            // changed.
            Upload(new List<Smu86ItemStateChange> { ToChange(is86ing, item) });
        }

        public Task Upload86StatusAsync(bool is86ing, TerminalInstanceAttributes terminalAttributes, Smu86Item item)
        {
            // Runs the blocking upload on the thread pool.
            return Task.Run(() => Upload86Status(is86ing, terminalAttributes, item));
        }

        public void FlushLocalUpdates()
        {
            List<Smu86ItemStateChange> saved;
            lock (_saved)
            {
                // Copying and clearing under the lock means states saved while the upload runs
                // wait for the next flush.
                saved = _saved.ToList();
                _saved.Clear();
            }
            // An empty list sends no request.
            if (saved.Count > 0)
                Upload(saved);
        }

        public void Broadcast86Status(bool is86ing, TerminalInstanceAttributes terminalAttributes, Smu86Item item)
        {
            // Behaves the same as Upload86Status.
            Upload86Status(is86ing, terminalAttributes, item);
        }

        public List<int> ItemIds86ed(TerminalInstanceAttributes terminalAttributes, int profitCenterId)
        {
            // Keeps only the ids of the overlaid list's items in the given profit center.
            return Items86ed(terminalAttributes).Where(i => i.ProfitCenterId == profitCenterId).Select(i => i.ItemId).ToList();
        }

        public Task<List<int>> ItemIds86edAsync(TerminalInstanceAttributes terminalAttributes, int profitCenterId)
        {
            return Task.Run(() => ItemIds86ed(terminalAttributes, profitCenterId));
        }

        /// <summary>
        /// The server's 86 list, as its status reply gives it, with the states saved here applied.
        /// </summary>
        public List<Smu86Item> Items86ed(TerminalInstanceAttributes terminalAttributes)
        {
            // The device list is skipped; a terminal with no registration id sends Guid.Empty.
            var status = _smu.SubmitStatus(new SubmitSmuStatusRequest
            {
                SkipDeviceList = true,
                RegisteredDeviceId = terminalAttributes.RegistrationId ?? Guid.Empty,
                ProfitCenterId = terminalAttributes.CurrentProfitCenterId
            });
            // A null reply or list gives an empty list, so the pending changes are still applied.
            var items = (status?.Item86List ?? new List<Smu86ItemDto>()).Select(i => new Smu86Item(i.ItemId, i.ProfitCenterId)).ToList();
            lock (_saved)
            {
                foreach (var change in _saved)
                {
                    // Changes apply in saved order, so the last one for an item wins. For example,
                    // saving item 5 in profit center 2 as 86'd and then as not 86'd first adds (5,
                    // 2), then removes it and adds nothing.
                    items.RemoveAll(i => i.ItemId == change.ItemId && i.ProfitCenterId == change.ProfitCenterId);
                    if (change.Is86ing)
                        items.Add(new Smu86Item(change.ItemId, change.ProfitCenterId));
                }
            }
            return items;
        }

        public void Save86State(bool is86ing, TerminalInstanceAttributes terminalAttributes, Smu86Item item)
        {
            // Only recorded here; the server learns of it at the next FlushLocalUpdates.
            lock (_saved)
                _saved.Add(ToChange(is86ing, item));
        }

        private void Upload(List<Smu86ItemStateChange> changes)
        {
            // The request is stamped with this terminal's id.
            _smu.UploadItem86Changes(new Smu86ItemChangesRequest { TerminalId = _terminalId, Data = changes });
        }

        private static Smu86ItemStateChange ToChange(bool is86ing, Smu86Item item)
        {
            // UpdatedTime is the local clock when the change is built, not when it is uploaded.
            return new Smu86ItemStateChange { Is86ing = is86ing, ItemId = item.ItemId, ProfitCenterId = item.ProfitCenterId, UpdatedTime = DateTime.Now };
        }
    }
}
