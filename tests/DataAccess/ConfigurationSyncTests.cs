/*
 * Runs the employee and job-code update processes against a StandIn server through an
 * ICfgRepository from Fake.Of. That repository logs each call with its ids and keeps a last load
 * time per ConfigObjectType. The server's history lists ids to delete, and its Employees and
 * JobCodes lists hold records to upsert, so the log shows delete, then upsert, then load time for
 * each type. A refused password must leave both the log and the load times empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.Client.DataAccess.UpdateDbProcesses;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Tests.ServiceChannels;
using DalveRio.Tests.Terminal;
using Xunit;

namespace DalveRio.Tests.DataAccess
{
    public class ConfigurationSyncTests : IDisposable
    {
        readonly StandIn _s = new StandIn();
        readonly List<string> _calls = new List<string>();
        readonly Dictionary<ConfigObjectType, DateTime> _loadTimes = new Dictionary<ConfigObjectType, DateTime>();
        readonly ICfgRepository _repository;

        public ConfigurationSyncTests()
        {
            _s.Put("ConfigurationHistory.json", "[{'ObjectType':'Employee','ObjectId':5,'Action':'Delete'},{'ObjectType':'Employee','ObjectId':6,'Action':'Edit'},"
                + "{'ObjectType':'JobCode','ObjectId':7,'Action':'Delete'}]");
            _s.Put("Employees.json", "[{'Id':6,'PosName':'Ann'},{'Id':8,'PosName':'Bob'}]");
            _s.Put("JobCodes.json", "[{'Id':3,'DoCarryTips':true}]");
            // it_cfg in memory: records each write, keeps the load time per type.
            _repository = Fake<ICfgRepository>.Of((name, args) =>
            {
                // Returns null for a type that was never loaded, and returns before logging, so
                // reads never appear in _calls.
                if (name == nameof(ICfgRepository.GetConfigurationLastLoadTime))
                    return _loadTimes.TryGetValue((ConfigObjectType)args[0], out var time) ? time : (DateTime?)null;
                // Stores the time and then falls through, so the update is also logged with the
                // type name, e.g. "UpdateConfigurationLastLoadTime(Employee)".
                if (name == nameof(ICfgRepository.UpdateConfigurationLastLoadTime))
                    _loadTimes[(ConfigObjectType)args[0]] = (DateTime)args[1];
                // DTO lists are reduced to their ids, and delete calls pass ids directly. Any
                // other argument leaves ids null, and the argument itself is printed.
                var ids = args[0] is IEnumerable<EmployeeDto> e ? e.Select(x => x.Id)
                    : args[0] is IEnumerable<JobCodeDto> j ? j.Select(x => x.Id) : args[0] as IEnumerable<int>;
                _calls.Add($"{name}({(ids != null ? string.Join(",", ids) : args[0])})");
                // The returned value is unused by the void repository methods.
                return null;
            });
        }

        public void Dispose() => _s.Dispose();

        [Fact]
        public void Employees_and_job_codes_are_deleted_then_upserted_and_the_load_time_is_stored()
        {
            var client = new TerminalConfigurationClient(_s.Host, false, StandIn.User, StandIn.Password);
            var started = DateTime.UtcNow;

            new EmployeeSqlUpdateProcess(_repository, client).Update();
            // Job codes are fetched with a full download; employees use the default.
            new JobCodeSqlUpdateProcess(_repository, client) { DoFullDownload = true }.Update();

            // Employee 6 is only edited in the history, so it is upserted with 8 and never
            // deleted. Job code 7 is deleted while 3 is upserted.
            Assert.Equal(new[]
            {
                "DeleteEmployees(5)", "UpsertEmployees(6,8)", "UpdateConfigurationLastLoadTime(Employee)",
                "DeleteJobCodes(7)", "UpsertJobCodes(3)", "UpdateConfigurationLastLoadTime(JobCode)",
            }, _calls);
            // The stored time must fall between the start and the end of the run, taken in UTC.
            Assert.InRange(_loadTimes[ConfigObjectType.Employee], started, DateTime.UtcNow);
        }

        [Fact]
        public void A_refused_download_keeps_the_previous_load_time()
        {
            // Same host and user as the server, but a wrong password.
            var client = new TerminalConfigurationClient(_s.Host, false, StandIn.User, "wrong");

            // ThrowsAny accepts any exception type, derived types included.
            Assert.ThrowsAny<Exception>(() => new EmployeeSqlUpdateProcess(_repository, client).Update());

            Assert.Empty(_calls);
            Assert.Empty(_loadTimes);
        }
    }
}
