/*
 * Template for syncing one kind of configuration from the terminal configuration client into the
 * local repository. A subclass names the config type and supplies fetch, delete and upsert steps.
 * Update reads the stored last-load time, removes the ids that the client's history marks as
 * deleted since then, upserts the data the subclass fetches, then stores the run's start time as
 * the new last-load time. Deletes always come from history since the last load, even when
 * DoFullDownload asks the subclass for a full fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Client.DataAccess.UpdateDbProcesses
{
    public abstract class ConfigurationSqlUpdateProcess<TDto> : ITerminalCookUpdateProcess where TDto : new()
    {
        public abstract ConfigObjectType ConfigurationType { get; }

        protected abstract List<TDto> GetIncomingDataInternal();
        protected abstract void DeleteItemsInternal(IEnumerable<int> idList);
        protected abstract void UpsertItemsInternal(IEnumerable<TDto> items);

        /// <summary>
        /// The logger is named after the interface type, so every subclass writes under the same
        /// logger name.
        /// </summary>
        protected readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(ITerminalCookUpdateProcess));

        protected ConfigurationSqlUpdateProcess(ICfgRepository cfgRepository, TerminalConfigurationClient client)
        {
            DataAccess = cfgRepository;
            ApiClient = client;
        }

        public string PosDbFolder { get; set; }
        public ICfgRepository DataAccess { get; set; }
        public bool DoFullDownload { get; set; }

        /// <summary>
        /// Reads the repository on each access. During Update it still returns the old time,
        /// because the new time is written only at the end.
        /// </summary>
        public DateTime? LastSyncDateTime => DataAccess.GetConfigurationLastLoadTime(ConfigurationType);
        public TerminalConfigurationClient ApiClient { get; set; }

        public void Update()
        {
            // Both clocks are read before any fetch. The stored UTC time is the start of this run,
            // so the next run's window begins here and not at the end of this run.
            var localDateTime = DateTime.Now;
            var utcDateTime = DateTime.UtcNow;
            var configurationType = ConfigurationType;
            var lastLoadTime = DataAccess.GetConfigurationLastLoadTime(configurationType);
            if (Log.IsDebugEnabled)
            {
                Log.Debug($"[{configurationType}] update start time: [{localDateTime:s}], last load UTC time [{lastLoadTime:s}]");
            }

            // On a first run lastLoadTime is null and is passed to the history call as it is. Only
            // Delete actions are kept here; history entries of other kinds are dropped.
            var deleteIdList = ApiClient.GetConfigurationHistory(lastLoadTime, configurationType)
                .Where(h => h.Action == ChangeAction.Delete)
                .Select(h => h.ObjectId)
                .ToList();
            if (deleteIdList.Count != 0)
            {
                DeleteItemsInternal(deleteIdList);
            }

            // The subclass decides between an incremental fetch and a full fetch. An empty list
            // skips the repository call.
            var upsertList = GetIncomingDataInternal();
            if (upsertList.Count != 0)
            {
                UpsertItemsInternal(upsertList);
            }

            // This line is reached only if every earlier step returned normally. If a step throws,
            // the old time stays in place and the next run covers the same window again.
            DataAccess.UpdateConfigurationLastLoadTime(configurationType, utcDateTime);
            if (Log.IsDebugEnabled)
            {
                Log.Debug($"[{configurationType}] update end time: [{DateTime.Now:s}].  Total minutes: [{(DateTime.Now - localDateTime):g}].");
            }
        }
    }
}
