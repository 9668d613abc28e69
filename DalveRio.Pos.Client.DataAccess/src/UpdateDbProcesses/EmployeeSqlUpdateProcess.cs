/*
 * Employee sync step. It plugs the employee client fetch and the repository's employee delete and
 * upsert into the shared update template.
 */
using System.Collections.Generic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;

namespace DalveRio.Pos.Client.DataAccess.UpdateDbProcesses
{
    public class EmployeeSqlUpdateProcess : ConfigurationSqlUpdateProcess<EmployeeDto>
    {
        public EmployeeSqlUpdateProcess(ICfgRepository cfgRepository, TerminalConfigurationClient client)
          : base(cfgRepository, client)
        {

        }

        public override ConfigObjectType ConfigurationType
        {
            get { return ConfigObjectType.Employee; }
        }

        protected override List<EmployeeDto> GetIncomingDataInternal()
        {
            // A full download asks for everything, with a null since-time and false. An
            // incremental download passes the last sync time and true. Both calls pass the same
            // 1000.
            return DoFullDownload
              ? ApiClient.GetEmployees(null, 1000, false)
              : ApiClient.GetEmployees(LastSyncDateTime, 1000, true);
        }

        protected override void DeleteItemsInternal(IEnumerable<int> idList)
        {
            DataAccess.DeleteEmployees(idList);
        }

        protected override void UpsertItemsInternal(IEnumerable<EmployeeDto> items)
        {
            DataAccess.UpsertEmployees(items);
        }
    }
}
