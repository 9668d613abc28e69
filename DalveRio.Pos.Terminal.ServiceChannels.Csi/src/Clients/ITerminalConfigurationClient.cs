/*
 * Declares a client that reads terminal configuration: history, items, modifiers, employees,
 * terminals, profit centers and kitchen logicals. Most reads take a nullable last-modified time.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public interface ITerminalConfigurationClient
    {
        List<HistoryInfo> GetConfigurationHistory(DateTime? lastModified, ConfigObjectType? filterType = null);
        /// <summary>
        /// If a caller omits batchSize, it defaults to 1000; GetModifiers and GetEmployees share
        /// the same default.
        /// </summary>
        List<ItemDto> GetItems(DateTime? lastModified, int batchSize = 1000);
        List<ModifierDto> GetModifiers(DateTime? lastModified, int batchSize = 1000);
        /// <summary>
        /// Terminated employees are excluded unless includeTerminated is passed as true.
        /// </summary>
        List<EmployeeDto> GetEmployees(DateTime? lastModified, int batchSize = 1000, bool includeTerminated = false);
        /// <summary>
        /// A null terminalId, the default, applies no terminal filter.
        /// </summary>
        List<TerminalDto> GetTerminals(DateTime? lastModified, int? terminalId = null);
        List<ProfitCenterDto> GetProfitCenters(DateTime? lastModified);
        List<TerminalDto> GetUnregisteredTerminals();
        List<SimpleListItemDto> GetKitchenLogicals(DateTime? lastModified);
    }
}
