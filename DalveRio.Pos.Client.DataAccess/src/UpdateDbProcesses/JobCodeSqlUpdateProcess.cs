/*
 * Job code sync step. It plugs the job code client fetch and the repository's job code delete and
 * upsert into the shared update template.
 */
using System.Collections.Generic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Client.DataAccess.UpdateDbProcesses
{
    public class JobCodeSqlUpdateProcess : ConfigurationSqlUpdateProcess<JobCodeDto>
    {
        public JobCodeSqlUpdateProcess(ICfgRepository cfgRepository, TerminalConfigurationClient client)
          : base(cfgRepository, client)
        {

        }

        public override ConfigObjectType ConfigurationType
        {
            get { return ConfigObjectType.JobCode; }
        }

        protected override List<JobCodeDto> GetIncomingDataInternal()
        {
            // A full download passes null to get every job code. Otherwise the stored last sync
            // time limits the fetch, and that time is still the previous run's value because
            // Update writes the new time only afterwards.
            return DoFullDownload
              ? ApiClient.GetJobCodes(null)
              : ApiClient.GetJobCodes(LastSyncDateTime);
        }

        protected override void DeleteItemsInternal(IEnumerable<int> idList)
        {
            DataAccess.DeleteJobCodes(idList);
        }

        protected override void UpsertItemsInternal(IEnumerable<JobCodeDto> data)
        {
            DataAccess.UpsertJobCodes(data);
        }
    }
}
