/*
 * Reads open checks from an LSS index/data file pair and upserts each one into
 * it_rlt.dbo.Open_Checks, then rebuilds that check's rows in Open_Checks_Revenue. Process opens
 * the reader and hands it to Migrate, together with one connection and the parent task's
 * PosContext. Migrate applies the same per-record filters as the closed-check step, recalculates
 * order subtotals and resolves the GUID. It then builds a RecordSaveCheck carrying the raw bytes,
 * the locked terminal taken from the index summary, and per-category revenues converted with the
 * context's currency divisor. Each check is written by a MERGE keyed on check number alone,
 * followed in the same batch by a delete of its revenue rows and then one insert per revenue.
 */
using System;
using System.Linq;
using Dapper;
using log4net;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.Domain.Boxcars.Transactions;
using DalveRio.Pos.Domain.Boxcars.Transactions.Financial;
using DalveRio.Pos.Domain.Boxcars.Transactions.Lss;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.OrderLogic;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.ClientInstall.LssMigration
{
    /// <summary>
    /// IdxName appears in every log message this step writes, so warnings can be traced to their
    /// index file.
    /// </summary>
    public class LssMigrationStepOpenChecks : LssMigrationStep
    {
        public override string StepName => "Open Check Migration";
        public override string IdxName => "OpenCheck.idx";

        /// <summary>
        /// ParentTask.Context must be available before Migrate runs, because Migrate reads the
        /// currency divisor from it. A reader failure returns before any connection is opened.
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
                Log.Error($"{IdxName}: cannot open LSS_DB file pair.  Skipping!", e);
                return;
            }

            using (var conn = RltRepository.GetConnection())
            {
                Migrate(conn, reader, ParentTask.Context);
            }
        }

        /// <summary>
        /// Records are handled one at a time on the shared connection. A bad record is logged and
        /// skipped, while any SQL exception ends the loop.
        /// </summary>
        private void Migrate(System.Data.SqlClient.SqlConnection conn, LssCheckIdxDatFileDataReader reader, PosContext context)
        {
            var datFileSize = reader.DatFileSize;
            var boxcarSerializer = new OrderBoxcarSerializer();
            // Read once and applied to every revenue amount of every check.
            var currencyDivisor = context.CurrencyDivisor;

            foreach (var idxItem in reader.Records)
            {
                // The base-class validation does its own logging, so a false result only needs a
                // skip here.
                var isValidRecord = LogAndValidateIndexRecord(idxItem.Header);
                if (!isValidRecord)
                {
                    continue;
                }

                var header = idxItem.Header;
                // For example, with DatFileSize 4096, an iIndex of 5000 is logged and skipped
                // before any data is read.
                if (idxItem.Header.iIndex > datFileSize)
                {
                    Log.Warn($"{IdxName}: Index value [{header.iIndex}] is greater than dat file size [{datFileSize}].  Skipping!");
                    continue;
                }

                var checkSummary = idxItem.Data;
                Order order;
                // Taken from the index header before the data read, so it is available for the
                // warnings below even if deserialization fails.
                var orderGuid = header.GetGuidKeyValue();
                var checkBytes = reader.ReadDatFile(idxItem);
                if (checkBytes == null || checkBytes.Length == 0)
                {
                    Log.Warn($"{IdxName}: Check bytes empty!  Cannot insert check # [{checkSummary.CheckNumber}/{orderGuid:N}]!  OpenCheck index [{header.iIndex}] offset [{header.iDataOffset}].");
                    continue;
                }

                // Deserialization, validation, subtotal recalculation and GUID resolution are
                // guarded here. Building the RecordSaveCheck and its revenue list happens after
                // this try, so exceptions there are not caught per record.
                try
                {
                    order = boxcarSerializer.DeSerialize(checkBytes);
                    // Zero and negative order numbers are both rejected.
                    if (order.OrderNumber <= 0)
                    {
                        Log.Warn($"{IdxName}: Zeroed out check!  Skipping! GUID [{orderGuid:N}]");
                        continue;
                    }

                    // The index key must equal the deserialized order number, or the data at this
                    // offset belongs to another check.
                    if (header.iKey0 != order.OrderNumber)
                    {
                        Log.Warn($"{IdxName}: Index check # [{header.iKey0}] does not match data file check # [{order.OrderNumber}].  Skipping! GUID [{orderGuid:N}].  OpenCheck index [{header.iIndex}] offset [{header.iDataOffset}].");
                        continue;
                    }

                    // DateTime.MinValue counts as an unset open time.
                    if (order.OpenDateTime == DateTime.MinValue)
                    {
                        Log.Warn($"{IdxName}: No open date check!  Skipping! GUID [{orderGuid:N}].  OpenCheck index [{header.iIndex}] offset [{header.iDataOffset}].");
                        continue;
                    }

                    // Runs only for orders that passed every check above. An exception here skips
                    // the record through the catch below.
                    OrderCalculator.UpdateOrderSubtotalFields(order);

                    // The index header GUID wins unless it is empty. When both GUIDs are empty, a
                    // new one is generated so that check_guid is never empty.
                    if (order.UniqueId == Guid.Empty)
                    {
                        Log.Warn($"{IdxName}: Check # [{order.OrderNumber}] has empty GUID!  OpenCheck index [{header.iIndex}] offset [{header.iDataOffset}].");
                        if (orderGuid == Guid.Empty)
                        {
                            orderGuid = Guid.NewGuid();
                            Log.Warn($"{IdxName}: Index header has empty GUID!  Creating new GUID [{orderGuid:N}]  OpenCheck index [{header.iIndex}] offset [{header.iDataOffset}].");
                        }
                        order.UniqueId = orderGuid;
                    }
                    else
                    {
                        // With an empty header GUID, orderGuid takes the order's own GUID, so the
                        // assignment below leaves it unchanged.
                        if (orderGuid == Guid.Empty)
                        {
                            orderGuid = order.UniqueId;
                        }
                        order.UniqueId = orderGuid;
                    }
                }
                catch (Exception e)
                {
                    Log.Warn($"{IdxName}: Failed to parse check boxcars!  Cannot insert check # [{checkSummary.CheckNumber}/{orderGuid:N}]!  OpenCheck index [{header.iIndex}] offset [{header.iDataOffset}]", e);
                    continue;
                }

                // The MERGE parameters are bound by name to this object's properties.
                // LockedByTerminalId comes from the index summary rather than from the
                // deserialized order. Each revenue amount passes through
                // MoneyTools.PenniesToDecimal with the context's divisor.
                var dto = new RecordSaveCheck(
                    order.OpenTerminalId,
                    LsrRequestType.UpdateCheck,
                    null,
                    order,
                    0, 0)
                {
                    LockedByTerminalId = checkSummary.LockedTerminalId,
                    CheckBytes = checkBytes,
                    Revenues = order.Revenues.Select(revenue => new OpenCheckRevenue
                    {
                        Id = revenue.Id,
                        CheckNumber = order.OrderNumber,
                        GrossRevenueAmount = MoneyTools.PenniesToDecimal(revenue.RevenueAmountRegular, currencyDivisor),
                        DiscountAmount = MoneyTools.PenniesToDecimal(revenue.DiscountAmountRegular, currencyDivisor),
                        IsIrsAllocable = revenue.IsIRSAllocable,
                        GrossRevenueAmountTaxIncluded = MoneyTools.PenniesToDecimal(revenue.RevenueAmountTaxIncluded, currencyDivisor),
                        DiscountAmountTaxIncluded = MoneyTools.PenniesToDecimal(revenue.DiscountAmountTaxIncluded, currencyDivisor)
                    }).ToList()
                };

                // Matching on check_no alone means a rerun, or a later record with the same
                // number, overwrites the existing row. The trailing DELETE in the same command
                // clears that check's revenue rows, so the inserts below replace them instead of
                // adding duplicates.
                conn.Execute(@"
MERGE it_rlt.dbo.Open_Checks t

USING (VALUES 
(@CheckNumber, 
@CheckTypeId, 
@DiscountAmount, 
@GratuityAmount, 
@LockedByTerminalId, 
@MealPeriodId, 
@CoverCount, 
@OpenDateTime, 
@OpenTerminalId, 
@ProfitCenterId, 
@GrossRevenueAmount, 
@ServerEmployeeId, 
@ServerPosName, 
@ServiceChargeAmount, 
@TableNumber, 
@TableId, 
@TaxAmount, 
@TeamMemberList, 
@TipAmount, 
@OrderGuid, 
@CheckBytes, 
@ReprintCount, 
@UtcUpdateDateTime,
@SplitSeatId, 
@ScheduleId, 
@HasHeldItems)
) AS s 
       (check_no, 
	   check_type_id, 
	   discount_amt, 
	   grat_amt, 
	   locked_by_term_id, 
	   meal_period_id, 
	   num_covers, 
	   open_dttime, 
	   open_term_id, 
	   profit_center_id, 
	   sales_amt_gross, 
	   server_emp_id, 
	   server_pos_name, 
	   service_charge_amt, 
	   table_alpha_no, 
	   table_no, 
	   tax_amt, 
	   team_emp_ids, 
	   tip_amt, 
	   check_guid, 
	   check_blob, 
	   reprint_count, 
	   utc_updated_datetime, 
	   split_seat_id, 
	   scheduled_check, 
	   has_hold_items)

ON 
	 t.check_no = s.check_no 

WHEN MATCHED
	THEN UPDATE SET		
t.check_type_id			= s.check_type_id		,	
t.discount_amt 			= s.discount_amt 		,	
t.grat_amt 				= s.grat_amt 			,	
t.locked_by_term_id 	= s.locked_by_term_id 	,
t.meal_period_id 		= s.meal_period_id 		,
t.num_covers 			= s.num_covers 			,
t.open_dttime 			= s.open_dttime 		,	
t.open_term_id 			= s.open_term_id 		,	
t.profit_center_id 		= s.profit_center_id 	,	
t.sales_amt_gross 		= s.sales_amt_gross 	,	
t.server_emp_id 		= s.server_emp_id 		,
t.server_pos_name 		= s.server_pos_name 	,	
t.service_charge_amt 	= s.service_charge_amt 	,
t.table_alpha_no 		= s.table_alpha_no 		,
t.table_no 				= s.table_no 			,	
t.tax_amt 				= s.tax_amt 			,	
t.team_emp_ids 			= s.team_emp_ids 		,	
t.tip_amt 				= s.tip_amt 			,	
t.check_guid 			= s.check_guid 			,
t.check_blob 			= s.check_blob 			,
t.reprint_count 		= s.reprint_count 		,
t.utc_updated_datetime 	= s.utc_updated_datetime, 	
t.split_seat_id 		= s.split_seat_id 		,
t.scheduled_check 		= s.scheduled_check 	,	
t.has_hold_items		= s.has_hold_items		

WHEN NOT MATCHED THEN INSERT (
	check_no
	,check_type_id 
	,discount_amt 
	,grat_amt 
	,locked_by_term_id 
	,meal_period_id 
	,num_covers 
	,open_dttime 
	,open_term_id 
	,profit_center_id 
	,sales_amt_gross 
	,server_emp_id 
	,server_pos_name 
	,service_charge_amt 
	,table_alpha_no 
	,table_no 
	,tax_amt 
	,team_emp_ids 
	,tip_amt 
	,check_guid 
	,check_blob 
	,reprint_count 
	,utc_updated_datetime 
	,split_seat_id 
	,scheduled_check 
	,has_hold_items
) 
VALUES (
	 s.check_no
	,s.check_type_id 
	,s.discount_amt 
	,s.grat_amt 
	,s.locked_by_term_id 
	,s.meal_period_id 
	,s.num_covers 
	,s.open_dttime 
	,s.open_term_id 
	,s.profit_center_id 
	,s.sales_amt_gross 
	,s.server_emp_id 
	,s.server_pos_name 
	,s.service_charge_amt 
	,s.table_alpha_no 
	,s.table_no 
	,s.tax_amt 
	,s.team_emp_ids 
	,s.tip_amt 
	,s.check_guid 
	,s.check_blob 
	,s.reprint_count 
	,s.utc_updated_datetime 
	,s.split_seat_id 
	,s.scheduled_check 
	,s.has_hold_items
);

DELETE FROM it_rlt.dbo.Open_Checks_Revenue WHERE check_no = @CheckNumber;
", dto);

                // One INSERT per revenue runs after the delete above. A check with no revenues
                // ends with no rows in Open_Checks_Revenue.
                foreach (var revenue in dto.Revenues)
                {
                    // Column mapping: IsIrsAllocable goes to sales_tippable_flag,
                    // DiscountAmountTaxIncluded to tax_amt_incl_disc, and
                    // GrossRevenueAmountTaxIncluded to tax_amt_incl_sales.
                    conn.Execute(@"
INSERT INTO it_rlt.dbo.Open_Checks_Revenue
(check_no 
,rev_cat_id 
,discount_amt 
,sales_amt_gross 
,sales_tippable_flag 
,tax_amt_incl_disc 
,tax_amt_incl_sales)
VALUES 
(@CheckNumber 
,@Id 
,@DiscountAmount 
,@GrossRevenueAmount 
,@IsIrsAllocable 
,@DiscountAmountTaxIncluded 
,@GrossRevenueAmountTaxIncluded);", revenue);
                }
            }
        }
    }
}
