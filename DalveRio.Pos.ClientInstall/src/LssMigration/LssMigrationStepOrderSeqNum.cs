/*
 * Copies each active record of the SeqOrderNum IDX/DAT pair into
 * it_rlt.dbo.Profit_Center_Seq_Order_Numbers, upserting the order number per profit center over a
 * single connection.
 */
using System;
using System.Data.SqlClient;
using Dapper;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.Domain.Boxcars.Transactions.Lss;

namespace DalveRio.Pos.ClientInstall.LssMigration
{   
    public class LssMigrationStepOrderSeqNum : LssMigrationStep
    {
        public override string StepName => "Order Sequence Number Migration";
        public override string IdxName => "SeqOrderNum.idx";

        protected override void Process(string idxFilePath)
        {
            LssSeqOrderNumIdxDatFileDataReader reader;
            // If the pair cannot be opened, the step logs this and returns normally, so Go still
            // reports it completed and successful.
            try { reader = new LssSeqOrderNumIdxDatFileDataReader(idxFilePath); }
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

        private void Migrate(SqlConnection conn, LssSeqOrderNumIdxDatFileDataReader reader)
        {
            // One DTO is reused and overwritten for every row.
            var dto = new ProfitCenterOrderSequenceNumberDto();

            foreach (var row in reader.Records)
            {
                if(!LogAndValidateIndexRecord(row.Header)) continue;

                var lss = row.Data;
                dto.ProfitCenterId = lss.ProfitCenterID;
                dto.OrderNumber = lss.OrderNum;

                // Matched on profit_center_id alone, so when several active records share a profit
                // center the last one read wins: order numbers 100 then 120 for profit center 5
                // leave 120. Each row runs as its own statement.
                conn.Execute(@"
MERGE it_rlt.dbo.Profit_Center_Seq_Order_Numbers t

USING (VALUES (
@ProfitCenterId, 
@OrderNumber
)) AS s 
    (profit_center_id, 
	order_number)

ON 
	 t.profit_center_id = s.profit_center_id 

WHEN MATCHED
	THEN UPDATE SET	
t.order_number 				= s.order_number 
WHEN NOT MATCHED THEN INSERT (
	profit_center_id						
	,order_number
) 
VALUES (
	s.profit_center_id			
	,s.order_number
);
", dto);
            }
        }
    }
}
