/*
 * Copies each active TeamList record into it_rlt.dbo.Team_Serving, writing one row per employee
 * listed on the team over a single connection.
 */
using System;
using System.Data.SqlClient;
using Dapper;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.Domain.Boxcars.Transactions.Lss;

namespace DalveRio.Pos.ClientInstall.LssMigration
{
    public class LssMigrationStepTeamList : LssMigrationStep
    {
        public override string StepName => "Team List Migration";
        public override string IdxName => "TeamList.idx";

        protected override void Process(string idxFilePath)
        {
            LssTeamListIdxDatFileDataReader reader;
            // An unopenable pair is logged and the step returns normally, so it still counts as
            // completed and successful.
            try { reader = new LssTeamListIdxDatFileDataReader(idxFilePath); }
            catch (Exception ex)
            {
                Log.Error($"{IdxName} cannot open LSS_DB file pair.  Skipping!", ex);
                return;
            }

            using (var conn = RltRepository.GetConnection())
            {
                Migrate(conn, reader);
            }
        }

        private void Migrate(SqlConnection conn, LssTeamListIdxDatFileDataReader reader)
        {
            // One DTO is reused; team and profit center are set per record and emp_id per
            // employee.
            var dto = new TeamServingDto();

            foreach (var row in reader.Records)
            {
                if(!LogAndValidateIndexRecord(row.Header)) continue;

                var lss = row.Data;
                dto.team_id = lss.teamID;
                dto.profit_center_id = lss.pcID;


                // One statement runs per employee slot. Team 2 in profit center 7 with empCount 3
                // runs three MERGEs, while empCount 0 writes nothing even though the record is
                // still logged.
                for (var i = 0; i < lss.empCount; i++)
                {
                    dto.emp_id = lss.GetEmpId(i);

                    // Insert-only: a row with the same team, profit center and employee is left as
                    // it is, and nothing is updated or deleted.
                    conn.Execute(@"
MERGE it_rlt.dbo.Team_Serving t

USING (VALUES (
@team_id, 
@profit_center_id,
@emp_id
)) AS s 
(team_id, 
profit_center_id,
emp_id)

ON 
	t.team_id = s.team_id 
    AND t.profit_center_id = s.profit_center_id 
    AND t.emp_id = s.emp_id 

WHEN NOT MATCHED THEN INSERT (
team_id, 
profit_center_id,
emp_id) 
VALUES (
	s.team_id			
	,s.profit_center_id
	,s.emp_id
);
", dto);
                }

            }
        }
    }
}
