/*
 * Reads and writes the it_cfg database on the local IGCLIENTDB instance with Dapper. It records a
 * sync time per configuration type in Configuration_State, and applies downloaded employee and
 * job-code data to Emp_Master, Emp_Jobcode_Join and Jobcode_Master. Each public method opens its
 * own connection from GetConnection and disposes it before returning. Small private parameter
 * classes supply the named values Dapper binds to the @ placeholders in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using DalveRio.Pos.Terminal.ServiceChannels.Csi;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.Pos.Terminal.Transactions;

namespace DalveRio.Pos.Client.DataAccess
{
	public class CfgRepository : ICfgRepository
	{
		/// <summary>
		/// Equals IgClientDbManager.ItCfgDbName, while the connection string below names the
		/// database literally, so the two must agree.
		/// </summary>
		public const string ItCfgDbName = IgClientDbManager.ItCfgDbName;

		public static SqlConnection GetConnection()
		{
			return new SqlConnection(@"Server=localhost\igclientdb;Database=it_cfg;Trusted_Connection=True;");
		}

		/// <summary>
		/// Returns null when no Configuration_State row exists for the type, and also when the
		/// stored time is NULL.
		/// </summary>
		public DateTime? GetConfigurationLastLoadTime(ConfigObjectType objectType)
		{
			using (var conn = GetConnection())
			{
				return conn.ExecuteScalar<DateTime?>(@"
SELECT last_sync_utc_datetime 
FROM it_cfg.dbo.Configuration_State 
WHERE config_object_type = @Type;", new ConfigurationStateDto(objectType));
			}
		}

		public void UpdateConfigurationLastLoadTime(ConfigObjectType objectType, DateTime utcDateTime)
		{
			using (var conn = GetConnection())
			{
				var ctx = new ConfigurationStateDto(objectType, utcDateTime);
				// The update runs first. If it touched no row, the type has never been recorded
				// and the INSERT below adds it. That INSERT names no columns, so it relies on the
				// table's column order being type, then time.
				if (conn.Execute(@"UPDATE it_cfg.dbo.Configuration_State SET last_sync_utc_datetime = @SyncDateTime WHERE config_object_type = @Type;", ctx) > 0) return;
				conn.Execute(@"INSERT INTO it_cfg.dbo.Configuration_State VALUES (@Type, @SyncDateTime);", ctx);
			}
		}

		/// <summary>
		/// Overwrites the sync time of every row, whatever its type, with the given value.
		/// </summary>
		public void ResetConfigurationLastLoadTime(DateTime utcDateTime)
		{
			using (var conn = GetConnection())
			{
				conn.Execute(@"UPDATE it_cfg.dbo.Configuration_State SET last_sync_utc_datetime = @utcDateTime;", new { utcDateTime });
			}
		}

		private class ConfigurationStateDto
		{
			public ConfigurationStateDto(ConfigObjectType type)
			{
				Type = type;
			}

			public ConfigurationStateDto(ConfigObjectType type, DateTime syncDateTime)
			{
				Type = type;
				SyncDateTime = syncDateTime;
			}

			public ConfigObjectType Type { get; set; }
			public DateTime SyncDateTime { get; set; }
		}

		/// <summary>
		/// Upserts one Emp_Master row keyed by emp_id. The @ names bind to the EmployeeDto
		/// properties of the same names.
		/// </summary>
		private const string UpdateEmployeeQuery = @"
MERGE it_cfg.dbo.Emp_Master t

USING (VALUES (
@Id 
,@CardNumber 
,@Password
,@PosName 
,@TerminationDate 
)) AS s 
(emp_id 
,emp_card_no 
,emp_password 
,emp_pos_name 
,emp_terminate_dt)

ON 
	 t.emp_id = s.emp_id 

WHEN MATCHED
	THEN UPDATE SET		
t.emp_card_no      = s.emp_card_no 
,t.emp_password     = s.emp_password 
,t.emp_pos_name     = s.emp_pos_name 
,t.emp_terminate_dt = s.emp_terminate_dt

WHEN NOT MATCHED THEN INSERT (
emp_id 
,emp_card_no 
,emp_password 
,emp_pos_name 
,emp_terminate_dt 
) 
VALUES (
s.emp_id 
,s.emp_card_no 
,s.emp_password 
,s.emp_pos_name 
,s.emp_terminate_dt 
);
";

		private const string DeleteEmployeeQuery = "DELETE FROM it_cfg.dbo.Emp_Master WHERE emp_id = @EmployeeId;";
		private const string DeleteEmployeeJobCodesQuery = "DELETE FROM it_cfg.dbo.Emp_Jobcode_Join WHERE emp_id = @EmployeeId;";
		private const string InsertEmployeeJobCodesQuery = @"
INSERT INTO it_cfg.dbo.Emp_Jobcode_Join
(emp_id
,jobcode_id
,primary_jobcode_flag
,manager_flag)
VALUES
(@EmployeeId
,@Id
,@IsPrimary
,@RequiresManager);";

		/// <summary>
		/// For each employee, join rows are deleted first so the job codes inserted afterwards
		/// replace the old set exactly. An employee whose TerminationDate is before the local
		/// current time is removed instead. Example: at noon, a termination at 09:00 the same day
		/// deletes the employee, while one at 18:00 keeps and updates them. One parameter object is
		/// reused for all statements.
		/// </summary>
		public void UpsertEmployees(IEnumerable<EmployeeDto> employees)
		{
			var jobCodeCtx = new EmployeeJobCodeDto();
			var now = DateTime.Now;
			using (var conn = GetConnection())
			{
				// Opening here keeps one connection for the whole loop; Dapper otherwise opens and
				// closes it on each call.
				conn.Open();
				foreach (var employee in employees)
				{
					jobCodeCtx.EmployeeId = employee.Id;
					conn.Execute(DeleteEmployeeJobCodesQuery, jobCodeCtx);
					if (employee.TerminationDate.HasValue && employee.TerminationDate.Value < now)
					{
						conn.Execute(DeleteEmployeeQuery, jobCodeCtx);
						continue;
					}
					conn.Execute(UpdateEmployeeQuery, employee);
					// A null JobCodes list leaves the employee with no join rows, because they
					// were already deleted above.
					if (employee.JobCodes != null)
					{
						foreach (var empJob in employee.JobCodes)
						{
							jobCodeCtx.Id = (int)empJob.JobCodeId;
							jobCodeCtx.IsPrimary = empJob.IsPrimary;
							jobCodeCtx.RequiresManager = empJob.ManagerApproval;
							jobCodeCtx.DoCarryTips = empJob.DoCarryTips;
							conn.Execute(InsertEmployeeJobCodesQuery, jobCodeCtx);
						}
					}
				}
			}
		}

		private class DeleteCfgByIdList
		{
			public DeleteCfgByIdList(IEnumerable<int> idList)
			{
				IdList = idList;
			}

			public IEnumerable<int> IdList { get; set; }
		}

		public void DeleteEmployees(IEnumerable<int> idList)
		{
			using (var conn = GetConnection())
			{
				// Join rows are removed first, so no Emp_Jobcode_Join row is left pointing at a
				// removed employee.
				conn.Execute(@"
DELETE FROM it_cfg.dbo.Emp_Jobcode_Join WHERE emp_id IN @IdList;
DELETE FROM it_cfg.dbo.Emp_Master WHERE emp_id IN @IdList;
", new DeleteCfgByIdList(idList));
			}
		}

		/// <summary>
		/// Each job code is merged by jobcode_id. Only the carry-over tips flag is written, from
		/// the DTO's Id and DoCarryTips.
		/// </summary>
		public void UpsertJobCodes(IEnumerable<JobCodeDto> data)
		{
			using (var conn = GetConnection())
			{
				conn.Open();
				foreach (var jobCode in data)
				{
					conn.Execute(@"
MERGE it_cfg.dbo.Jobcode_Master t

USING (VALUES (
@Id 
,@DoCarryTips 
)) AS s 
(jobcode_id 
,jobcode_carryover_tips_flag)

ON 
	 t.jobcode_id = s.jobcode_id 

WHEN MATCHED THEN UPDATE SET		
t.jobcode_carryover_tips_flag      = s.jobcode_carryover_tips_flag

WHEN NOT MATCHED THEN INSERT (
jobcode_id 
,jobcode_carryover_tips_flag
) 
VALUES (
s.jobcode_id 
,s.jobcode_carryover_tips_flag
);
", jobCode);
				}
			}
		}

		public void DeleteJobCodes(IEnumerable<int> idList)
		{
			using (var conn = GetConnection())
			{
				conn.Execute("DELETE FROM it_cfg.dbo.Jobcode_Master WHERE jobcode_id IN @IdList;", new DeleteCfgByIdList(idList));
			}
		}
	}
}
