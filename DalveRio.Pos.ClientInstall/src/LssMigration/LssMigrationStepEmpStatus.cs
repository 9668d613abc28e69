/*
 * Moves employee clock-in status from the EmpStatus.idx index/data file pair into
 * it_rlt.dbo.Emp_Status. Process first opens the reader and checks every active record. A single
 * header key that differs from the record's EmpID rejects the whole file before any database work,
 * and a file that cannot be opened is logged and skipped. Migrate then inserts at most one row per
 * employee through Dapper, skipping records that fail index validation or carry bad IDs.
 */
namespace DalveRio.Pos.ClientInstall.LssMigration
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Dapper;
    using Client.DataAccess;
    using Pos.Domain.Boxcars.Transactions.Lss;
    using Terminal.Configuration;
    using Utilities;

    public class LssMigrationStepEmpStatus : LssMigrationStep
    {
        public override string StepName { get { return "Employee Clock Status Migration"; } }
        public override string IdxName { get { return @"EmpStatus.idx"; } }

        /// <summary>
        /// Exceptions from the reader are caught only during opening and validation, and database
        /// errors in Migrate propagate to the caller.
        /// </summary>
        protected override void Process(string idxFilePath)
        {
            LssEmpStatusIdxDatFileDataReader reader;
            try
            {
                reader = new LssEmpStatusIdxDatFileDataReader(idxFilePath);

                // validate the data file
                foreach (var record in reader.Records)
                {
                    var header = record.Header;
                    var data = record.Data;

                    if (!header.bActiveFlag)
                        continue;

                    // One mismatch is treated as corruption of the whole pair, so no employee from
                    // this file is migrated.
                    if (header.iKey0 != data.EmpID)
                    {
                        Log.Error(string.Format("{0}: Emp ID in header [{1}] does not match data file [{2}], this file data is corrupted!!!  Unable to migrate Employee Shift Data!", IdxName, header.iKey0, data.EmpID));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("{0} cannot open LSS_DB file pair.  Skipping!", IdxName), ex);
                return;
            }

            // The connection is disposed as soon as Migrate returns or throws.
            using (var conn = RltRepository.GetConnection())
            {
                Migrate(conn, reader, ParentTask.Context);
            }
        }

        private void Migrate(SqlConnection conn, LssEmpStatusIdxDatFileDataReader reader, PosContext context)
        {
            // The first accepted record for an employee wins, so with two active records for EmpID
            // 7 only the earlier one is inserted and the later one is silently skipped.
            var addedEmps = new List<int>();
            // One DTO is reused for every insert, and every property is overwritten before each
            // Execute, so nothing carries over between records.
            var dto = new EmpStatusMigrationDto();

            foreach (var record in reader.Records)
            {
                var header = record.Header;
                var data = record.Data;

                // Records rejected by the shared index check are skipped here without further
                // logging in this method.
                if (!LogAndValidateIndexRecord(header))
                    continue;

                // Ignore invalid emp ids
                if (data.EmpID < 1)
                {
                    Log.Warn(string.Format("Emp ID cannot be less than 1, skipping EmpStatus index [{0}]", header.iIndex));
                    continue;
                }

                // Ignore invalid emp ids from data vs header
                if (header.iKey0 != data.EmpID)
                {
                    Log.Warn(string.Format("Emp ID in header [{0}] does not match data file [{1}], skipping.", header.iKey0, data.EmpID));
                    continue;
                }

                // Only add an active employee status once
                if (addedEmps.Contains(data.EmpID))
                    continue;

                // The ID is recorded before the insert, and an insert that throws ends the whole
                // migration rather than only this record.
                addedEmps.Add(data.EmpID);

                // add the emp status record
                dto.EmployeeId = data.EmpID;
                // ClockInTime is stored in the file as Unix time and is turned into a DateTime by
                // DateTimeTool.
                dto.DateTime = DateTimeTool.UnixTimeToDateTime(data.ClockInTime);
                dto.JobCodeId = data.JobCodeID;
                dto.TerminalId = data.TermID;
                dto.ProfitCenterId = data.ProfitCenterID;
                // The file's table screen ID fills default_table_layout_id.
                dto.DefaultTableLayoutId = data.TableScreenID;

                // Dapper binds each @name to the DTO property with the same name, so the parameter
                // order in VALUES only has to follow the column list, not the class.
                const string sql = @"
INSERT INTO it_rlt.dbo.Emp_Status
(emp_id, 
actual_clockin_dttime, 
clockin_jobcode_id, 
clockin_profit_center_id, 
clockin_term_id,
default_table_layout_id)
VALUES 
(@EmployeeId, 
@DateTime, 
@JobCodeId, 
@ProfitCenterId, 
@TerminalId,
@DefaultTableLayoutId);
        ";
                conn.Execute(sql, dto);
            }
        }

        private class EmpStatusMigrationDto
        {
            public int EmployeeId { get; set; }
            public DateTime DateTime { get; set; }
            public int JobCodeId { get; set; }
            public int TerminalId { get; set; }
            public int ProfitCenterId { get; set; }
            public int DefaultTableLayoutId { get; set; }
        }
    }
}
