/*
 * Contract for the local configuration store: it keeps a per-type last-load timestamp and adds,
 * replaces or removes employee and job code rows by integer id.
 */
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using System;
using System.Collections.Generic;

namespace DalveRio.Pos.Client.DataAccess
{
    public interface ICfgRepository
    {
        DateTime? GetConfigurationLastLoadTime(ConfigObjectType objectType);
        void UpdateConfigurationLastLoadTime(ConfigObjectType objectType, DateTime utcDateTime);
        void ResetConfigurationLastLoadTime(DateTime utcDateTime);
        void UpsertEmployees(IEnumerable<EmployeeDto> data);
        void DeleteEmployees(IEnumerable<int> idList);
        void UpsertJobCodes(IEnumerable<JobCodeDto> data);
        void DeleteJobCodes(IEnumerable<int> idList);
    }
}
