/*
 * Declares the asynchronous client contract for item countdown configuration, organised as
 * galleys, groups within a galley, and items within a group. Many group and item calls take both a
 * galley id and a group id, and many also take an isGalleyMode flag that the caller passes on each
 * call. Every member returns a Task, so callers await completion and, where typed, the returned
 * DTOs or lists.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
    
    public interface IItemCountdownConfigurationClient
    {
        /// <summary>
        /// Takes only a list of state changes, with no galley or group id, so the changes
        /// themselves carry what they apply to.
        /// </summary>
        Task UploadAdjustments(List<IcdAdjustStateChange> changes);
        Task<IcdGroupDto> AdjustQuantities(int galleyId, int groupId, List<QuantityAdjustmentDto> request);
        /// <summary>
        /// Same parameters and result as AdjustQuantities; the caller chooses this one when the
        /// adjustments follow a tender.
        /// </summary>
        Task<IcdGroupDto> AdjustQuantitiesAfterTender(int galleyId, int groupId, List<QuantityAdjustmentDto> adjustments);
        Task<IcdGroupListItemDto> GetGroupForGalleyMealCountAsync(int terminalId);
        Task UpsertGalleyAsync(UpdateIcdGalleyDto galley);
        Task DeleteGalleyAsync(int galleyId);
        Task RestoreGalleyGroupQuantitiesAsync(int galleyId, int groupId, bool isGalleyMode);
        Task SetGalleyTrackedGroupAsync(int galleyId, int groupId, bool isGalleyMode);
        Task<List<IcdGalleyListItemDto>> GetGalleyListAsync();
        Task<GalleyDisplaySmuStatusResponseDto>SubmitGalleySmuStatus(int galleyId, int logicalId, GalleyDisplaySmuStatusRequestDto status);
        /// <summary>
        /// Overload that selects groups by a list of profit center ids instead of by one galley id.
        /// </summary>
        Task<List<IcdGroupListItemDto>> GetGroupListAsync(List<int> profitCenters, bool isGalleyMode);
        Task<List<IcdGroupListItemDto>> GetGroupListAsync(int galleyId, bool isGalleyMode);
        Task<List<IcdGroupListItemDto>> GetGalleyGroupListAsync(int terminalId);
        Task UpsertGroupAsync(IcdGroupListItemDto group, bool isGalleyMode);
        Task DeleteGroupAsync(int galleyId, int groupId);
        Task<IcdGroupDto> GetGroupAsync(int galleyId, int groupId, bool isGalleyMode);
        Task UpdateTerminalGroupId(int terminalId, int groupId);
        Task<List<IcdItemDto>> ReplaceItemsAsync(int galleyId, int groupId, List<IcdItemDto> items, bool isGalleyMode);
        Task<List<IcdItemDto>> AddItemsAsync(int galleyId, int groupId, List<IcdItemDto> items, bool isGalleyMode);
        /// <summary>
        /// Moves an item within a group from oldId to newId, rather than sending the full item.
        /// </summary>
        Task ReplaceItemIdAsync(int galleyId, int groupId, int oldId, int newId, bool isGalleyMode);
        Task UpdateItemQuantityAsync(int galleyId, int groupId, IcdItemDto item, bool isGalleyMode);
        Task UpdateItemWarningThresholdAsync(int galleyId, int groupId, IcdItemDto item, bool isGalleyMode);
        Task UpdateItemCutoffThresholdAsync(int galleyId, int groupId, IcdItemDto item, bool isGalleyMode);
        Task UpdateItemLineBreakAsync(int galleyId, int groupId, IcdItemDto item, bool isGalleyMode);
        /// <summary>
        /// Sends sequence-change DTOs, not whole items, so only order information is supplied.
        /// </summary>
        Task UpdateItemSequencesAsync(int galleyId, int groupId, List<IcdItemSequenceChangeDto> items,bool isGalleyMode);
        Task DeleteItemsAsync(int galleyId, int groupId, List<IcdItemDto> items,bool isGalleyMode);
        Task<List<GalleyDisplayItemDto>> GetGalleyDisplayItemsAsync(int galleyId, int logicalId);
        Task<List<KitchenPrinterLogicalDto>> GetPrinterLogicalsAsync();
    }
}
