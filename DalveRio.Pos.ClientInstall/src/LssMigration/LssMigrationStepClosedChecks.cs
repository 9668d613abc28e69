/*
 * Reads closed checks from an LSS index/data file pair and upserts each one into
 * it_rlt.dbo.Closed_Checks. Process opens the reader and passes it, with one connection, to
 * Migrate. If the reader cannot be opened, Process logs an error and abandons the step. Migrate
 * walks the index records and skips any that fail header validation, point past the data file,
 * have no data bytes, fail to deserialize, or hold an order with a non-positive number, a number
 * differing from the index key, or no open time. Each survivor gets a resolved GUID, is flattened
 * into a DTO and written by a MERGE keyed on check number plus closed time.
 */
using System;
using Dapper;
using log4net;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.Domain.Boxcars.Transactions;
using DalveRio.Pos.Domain.Boxcars.Transactions.Financial;
using DalveRio.Pos.Domain.Boxcars.Transactions.Lss;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.ClientInstall.LssMigration
{
    /// <summary>
    /// IdxName appears in every log message this step writes, so the messages identify which index
    /// file they came from.
    /// </summary>
    public class LssMigrationStepClosedChecks : LssMigrationStep
    {
        public override string StepName => "Closed Checks Migration";
        public override string IdxName => "ClosedCheck.idx";

        /// <summary>
        /// A constructor failure returns before any connection is opened, so nothing is written for
        /// this file. The connection is disposed once Migrate finishes or throws.
        /// </summary>
        protected override void Process(string idxFilePath)
        {
            LssCheckIdxDatFileDataReader reader;
            try
            {
                reader = new LssCheckIdxDatFileDataReader(idxFilePath);
            }
            catch (Exception e)
            {
                Log.Error($"{IdxName} cannot open LSS_DB file pair.  Skipping!", e);
                return;
            }

            using (var conn = RltRepository.GetConnection())
            {
                Migrate(conn, reader);
            }
        }

        /// <summary>
        /// Records are processed one at a time on the shared connection, and each surviving record
        /// issues its own MERGE. A bad record is logged and skipped, while a SQL exception from the
        /// MERGE ends the loop.
        /// </summary>
        private void Migrate(System.Data.SqlClient.SqlConnection conn, LssCheckIdxDatFileDataReader reader)
        {
            // Read once, then compared against every record's iIndex.
            var datFileSize = reader.DatFileSize;
            // One serializer instance is reused for every record.
            var boxcarSerializer = new OrderBoxcarSerializer();

            foreach (var idxItem in reader.Records)
            {
                // The base-class check does its own logging, so a false result only needs a silent
                // skip here.
                var isValidRecord = LogAndValidateIndexRecord(idxItem.Header);
                if (!isValidRecord)
                {
                    continue;
                }

                var header = idxItem.Header;
                // For example, with DatFileSize 4096, a record whose iIndex is 5000 is logged and
                // skipped before any data read.
                if (idxItem.Header.iIndex > datFileSize)
                {
                    Log.Warn($"{IdxName}: Index value [{header.iIndex}] is greater than dat file size [{datFileSize}].  Skipping!");
                    continue;
                }

                var checkSummary = idxItem.Data;
                Order order;
                MigrateClosedCheckDto dto;
                // Taken from the index header before the data is read, so the GUID can appear in
                // warnings even when deserialization fails.
                var orderGuid = header.GetGuidKeyValue();
                var checkBytes = reader.ReadDatFile(idxItem);
                if (checkBytes == null || checkBytes.Length == 0)
                {
                    Log.Warn($"{IdxName}: Check bytes empty!  Cannot insert check # [{checkSummary.CheckNumber}/{orderGuid:N}]!");
                    continue;
                }

                // Deserialization, validation, GUID resolution and DTO construction all sit inside
                // this try, so any exception among them skips only this record. The catch logs
                // CheckNumber from the index summary because order may never have been assigned.
                try
                {
                    order = boxcarSerializer.DeSerialize(checkBytes);
                    // Zero and negative order numbers are both rejected.
                    if (order.OrderNumber <= 0)
                    {
                        Log.Warn($"{IdxName}: Zeroed out check!  Skipping! GUID [{orderGuid:N}].  ClosedChecks index [{header.iIndex}] offset [{header.iDataOffset}].");
                        continue;
                    }

                    // The index key iKey0 must equal the deserialized order number. Otherwise the
                    // data at this offset is taken to belong to a different check.
                    if (header.iKey0 != order.OrderNumber)
                    {
                        Log.Warn($"{IdxName}: Index check # [{header.iKey0}] does not match data file check # [{order.OrderNumber}].  Skipping! GUID [{orderGuid:N}].  ClosedCheck index [{header.iIndex}] offset [{header.iDataOffset}].");
                        continue;
                    }

                    // DateTime.MinValue counts as an unset open time.
                    if (order.OpenDateTime == DateTime.MinValue)
                    {
                        Log.Warn($"{IdxName}: No open date check!  Skipping! GUID [{orderGuid:N}].  ClosedChecks index [{header.iIndex}] offset [{header.iDataOffset}].");
                        continue;
                    }

                    // A non-empty index header GUID replaces the order's GUID. A new GUID is
                    // generated only when both are empty.
                    if (order.UniqueId == Guid.Empty)
                    {
                        Log.Warn($"{IdxName}: Check # [{order.OrderNumber}] has empty GUID!  ClosedChecks index [{header.iIndex}] offset [{header.iDataOffset}].");
                        if (orderGuid == Guid.Empty)
                        {
                            orderGuid = Guid.NewGuid();
                            Log.Warn($"{IdxName}: Index header has empty GUID!  Creating new GUID [{orderGuid:N}].  ClosedChecks index [{header.iIndex}] offset [{header.iDataOffset}].");
                        }
                        order.UniqueId = orderGuid;
                    }
                    else if (orderGuid != Guid.Empty)
                    {
                        // A non-empty header GUID overrides a non-empty order GUID. When the
                        // header GUID is empty, the order keeps its own.
                        order.UniqueId = orderGuid;
                    }

                    // The DTO keeps the original checkBytes, not a reserialization of order, so
                    // check_guid can hold a resolved GUID that the stored blob does not contain.
                    dto = new MigrateClosedCheckDto(order, checkBytes);
                }
                catch (Exception e)
                {
                    Log.Warn($"{IdxName}: Failed to parse check boxcars!  Cannot insert check # [{checkSummary.CheckNumber}/{orderGuid:N}]!  ClosedChecks index [{header.iIndex}] offset [{header.iDataOffset}].", e);
                    continue;
                }

                // Dapper binds each @name to the DTO property of the same name. Matching on
                // check_no plus closed_dttime means a check number closed at two different times
                // yields two rows, and rerunning the step updates rows instead of duplicating
                // them. The key columns are not in the UPDATE list.
                conn.Execute(@"
MERGE it_rlt.dbo.Closed_Checks t

USING (VALUES 
(@CheckGuid, 
@CheckNumber, 
@ClosedDateTime, 
@Status, 
@ClosedTerminalId, 
@CashierId, 
@CheckTypeId, 
@MealPeriodId, 
@OpenDateTime, 
@ProfitCenterId, 
@ServerIdsString, 
@TableName, 
@TableNumber, 
@CheckBytes)
) AS s 
(check_guid, 
check_no, 
closed_dttime, 
check_status, 
closed_term_id, 
cashier_emp_id, 
check_type_id, 
meal_period_id, 
open_dttime, 
profit_center_id, 
server_emp_ids, 
table_alpha_no, 
table_no, 
check_blob)

ON 
	t.check_no = s.check_no 
    AND t.closed_dttime = s.closed_dttime

WHEN MATCHED
	THEN UPDATE SET		
t.check_guid          = s.check_guid      ,
t.check_status        = s.check_status    ,
t.closed_term_id      = s.closed_term_id  ,
t.cashier_emp_id      = s.cashier_emp_id  ,
t.check_type_id       = s.check_type_id   ,
t.meal_period_id      = s.meal_period_id  ,
t.open_dttime         = s.open_dttime     ,
t.profit_center_id    = s.profit_center_id, 
t.server_emp_ids      = s.server_emp_ids  ,
t.table_alpha_no      = s.table_alpha_no  ,
t.table_no            = s.table_no        ,
t.check_blob          = s.check_blob      

WHEN NOT MATCHED THEN INSERT (
check_guid, 
check_no, 
closed_dttime, 
check_status, 
closed_term_id, 
cashier_emp_id, 
check_type_id, 
meal_period_id, 
open_dttime, 
profit_center_id, 
server_emp_ids, 
table_alpha_no, 
table_no, 
check_blob
) 
VALUES (
s.check_guid, 
s.check_no, 
s.closed_dttime, 
s.check_status, 
s.closed_term_id, 
s.cashier_emp_id, 
s.check_type_id, 
s.meal_period_id, 
s.open_dttime, 
s.profit_center_id, 
s.server_emp_ids, 
s.table_alpha_no, 
s.table_no, 
s.check_blob
);
", dto);
            }
        }

        /// <summary>
        /// Flattens the fields that Closed_Checks needs from an Order. The property names must stay
        /// equal to the @ parameter names in the MERGE.
        /// </summary>
        private class MigrateClosedCheckDto
        {
            public MigrateClosedCheckDto(Order order, byte[] checkBytes)
            {
                CheckBytes = checkBytes;
                CheckGuid = order.UniqueId;
                CheckNumber = order.OrderNumber;
                CashierId = order.CashierId;
                CheckTypeId = (short) order.CheckTypeId;
                Status = order.Status;
                CheckTypeId = (short) order.CheckTypeId;
                ClosedDateTime = order.ClosedDateTime;
                ClosedTerminalId = order.ClosedTerminalId;
                MealPeriodId = order.MealPeriodId;
                OpenDateTime = order.OpenDateTime;
                ProfitCenterId = order.ProfitCenterId;
                TableName = order.Table;
                TableNumber = order.TableId;
                // Written to the server_emp_ids column.
                ServerIdsString = order.CreateFormatedTeamStringList();
            }

            public Byte[] CheckBytes { get; set; }
            public Guid CheckGuid { get; set; }
            public Int32 CheckNumber { get; set; }
            public Int32 CashierId { get; set; }
            public OrderStatus Status { get; set; }
            public Int32 CheckTypeId { get; set; }
            public DateTime ClosedDateTime { get; set; }
            public DateTime OpenDateTime { get; set; }
            public Int32 ClosedTerminalId { get; set; }
            public Int32 MealPeriodId { get; set; }
            public Int32 ProfitCenterId { get; set; }
            public String TableName { get; set; }
            public Int32 TableNumber { get; set; }
            public String ServerIdsString { get; set; }
        }
    }
}
