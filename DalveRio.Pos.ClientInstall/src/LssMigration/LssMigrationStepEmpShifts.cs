/*
 * Moves per-employee shift totals from an LSS index/data file pair into the it_rlt SQL Server
 * tables Emp_Shift, Emp_Shift_Data, Emp_Shift_Tenders and Emp_Shift_Revenue. Process first reads
 * every record and checks that each active header's key matches the employee ID in its data. It
 * abandons the step on any mismatch or read failure, before anything is written to the database.
 * Migrate then makes two passes over the same records: the first creates one current-shift row per
 * distinct employee, and the second maps each record's status to the current or previous shift and
 * upserts its totals, tender slots and revenue slots. A dictionary of MigrateShiftId entries,
 * filled in the first pass and read in the second, is the state that links the two passes.
 */
using Dapper;
using DalveRio.Pos.Client.DataAccess;
using DalveRio.Pos.Domain.Boxcars.Transactions.Lss;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Utilities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DalveRio.Pos.ClientInstall.LssMigration
{
    /// <summary>
    /// Migration step for the ShiftData index file; it supplies the step name and index file name
    /// and overrides Process to do the work.
    /// </summary>
    public class LssMigrationStepEmpShifts : LssMigrationStep
    {
        /// <summary>
        /// Human-readable step name.
        /// </summary>
        public override string StepName
        {
            get
            {
                return "Employee Shift Migration";
            }
        }

        /// <summary>
        /// Index file name; every log message in this class uses it as a prefix, so the messages
        /// can be traced to this file pair.
        /// </summary>
        public override string IdxName => "ShiftData.idx";

        /// <summary>
        /// Validates the whole file pair before opening a database connection, so a corrupted file
        /// leaves the database untouched. Records is enumerated here and twice more in Migrate, so
        /// it must yield the same sequence each time it is walked.
        /// </summary>
        protected override void Process(string idxFilePath)
        {
            LssEmpShiftDataIdxDatFileDataReader reader;

            try
            {
                // The reader is declared outside the try block because it is still needed after
                // the validation succeeds.
                reader = new LssEmpShiftDataIdxDatFileDataReader(idxFilePath);

                foreach (var index in reader.Records)
                {
                    // Only active records are checked; inactive ones are ignored here and skipped
                    // again in both passes of Migrate. One mismatch is enough to end the step, for
                    // example a header key of 12 over data whose EmpID is 15.
                    if (index.Header.bActiveFlag && index.Header.iKey0 != index.Data.EmpID)
                    {
                        Log.Error($"{IdxName}: Emp ID in header [{index.Header.iKey0}] does not match data file [{index.Data.EmpID}], this file data is corrupted!!!  Unable to migrate Employee Shift Data!");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures both from opening the files and from enumerating the records;
                // in either case the step logs and returns without writing anything.
                Log.Error($"{IdxName} cannot open LSS_DB file pair.  Skipping!", ex);
                return;
            }

            // The connection is disposed once Migrate returns. Exceptions thrown by Migrate are
            // not caught here and propagate to the caller.
            using (var conn = RltRepository.GetConnection())
            {
                Migrate(conn, reader, ParentTask.Context);
            }
        }

        /// <summary>
        /// Writes the validated records over one connection. Pass one guarantees a current-shift
        /// row for every employee; pass two fills in or creates the current and previous shift
        /// rows, then their tender and revenue children. The passes must run in this order because
        /// pass two looks up each employee in the dictionary built by pass one.
        /// </summary>
        private void Migrate(SqlConnection conn, LssEmpShiftDataIdxDatFileDataReader reader, PosContext context)
        {
            // Read once and used for every pennies-to-decimal conversion below.
            int currencyDivisor = context.CurrencyDivisor;


            // Ensure a current shift exists for EmpId
            var empShiftIdParms = new EmployeeShiftIdData
            {
                ShiftId = (int)ShiftId.Current,
            };

            // These parameter objects are created once and reused for every record and slot; each
            // execute sends whatever values the object holds at that moment.
            var empShiftDataParams = new EmployeeShiftData();

            var shiftTenderParms = new ShiftTenderData();

            // Reused the same way: every one of its fields is reassigned before each revenue
            // execute.
            var shiftRevenueParms = new ShiftRevenueData();

            // We use this as we go to prevent us from trying insert duplicate records into
            // emp_shift table
            Dictionary<int, MigrateShiftId> migrateShiftIds = new Dictionary<int, MigrateShiftId>();

            // First pass: for each employee, create the Emp_Shift row and an empty current
            // Emp_Shift_Data row. Only records that are active, have non-negative index and data
            // offset, and have an EmpID of at least 1 count.
            foreach (var index in reader.Records)
            {
                var indexHeader = index.Header;
                var shiftData = index.Data;

                if (!indexHeader.bActiveFlag)
                    continue;

                if (indexHeader.iIndex < 0 || indexHeader.iDataOffset < 0)
                    continue;

                if (shiftData.EmpID < 1)
                    continue;

                // A second record for the same EmpID, for example a current and a previous record
                // for employee 12, must not insert a second Emp_Shift row.
                if (migrateShiftIds.ContainsKey(shiftData.EmpID))
                    continue;

                // The new entry starts with neither shift claimed; the second pass records which
                // shifts it has migrated for this employee.
                migrateShiftIds.Add(shiftData.EmpID, new MigrateShiftId(shiftData.EmpID));

                empShiftIdParms.EmployeeId = shiftData.EmpID;

                // Both inserts run as one batch. ShiftId here is still the Current value set at
                // construction, because only the second pass changes empShiftIdParms.ShiftId.
                // Running this loop after the second one would insert rows under whichever shift
                // was last assigned.
                conn.Execute(@"
INSERT INTO it_rlt.dbo.Emp_Shift (emp_id, curr_shift_id) VALUES (@EmployeeId, @ShiftId);
INSERT INTO it_rlt.dbo.Emp_Shift_Data 
(emp_id, shift_id, date_created) 
VALUES (@EmployeeId, @ShiftId, GETDATE());", empShiftIdParms);
            }



            // Second pass: migrate each record's totals into the shift chosen by its status.
            // Several later steps can skip a record without stopping the loop.
            foreach (var index in reader.Records)
            {
                // Records the base-class check rejects are skipped with no database writes.
                if (!LogAndValidateIndexRecord(index.Header, false))
                    continue;

                var indexHeader = index.Header;

                var shiftData = index.Data;

                // In the legacy system, we trust that Empl Id must be greater than one.
                if (shiftData.EmpID < 1)
                {
                    Log.Warn($"{IdxName}: Emp ID cannot be less than 1, skipping EmpShift index [{indexHeader.iIndex}]");
                    continue;
                }

                shiftData = index.Data;

                // Looks up the tracker created for this employee in the first pass.
                MigrateShiftId migrateShiftId = migrateShiftIds[shiftData.EmpID];

                empShiftIdParms.EmployeeId = shiftData.EmpID;

                // The status picks the target shift: 0 and 1 both mean the current shift, 2 means
                // the previous one, and any other value skips the record.
                switch (index.Data.Status)
                {
                    // Current
                    case 0:
                    case 1:
                        // Only the first current-status record per employee is migrated. For
                        // example, if employee 12 has status 1 at index 3 and status 0 at index 7,
                        // index 7 is logged and skipped.
                        if (migrateShiftId.CurrId != 0)
                        {
                            Log.Warn($"{IdxName}: Emp [{shiftData.EmpID}] has more than one current shift, skipping index [{indexHeader.iIndex}]");
                            continue;
                        }

                        // The chained assignment both marks the current shift as taken for this
                        // employee and sets the shift used by every statement below.
                        empShiftIdParms.ShiftId = migrateShiftId.CurrId = (int)ShiftId.Current;

                        break;

                    // Previous
                    case 2:
                        // Same rule for the previous shift: only the first status-2 record per
                        // employee is migrated.
                        if (migrateShiftId.PrevId != 0)
                        {
                            Log.Warn($"{IdxName}: Emp [{shiftData.EmpID}] has more than one previous shift, skipping index [{indexHeader.iIndex}]");
                            continue;
                        }

                        empShiftIdParms.ShiftId = migrateShiftId.PrevId = (int)ShiftId.Previous;

                        break;

                    // Records with any other status produce no rows at all, not even tender or
                    // revenue rows.
                    default:
                        continue;
                }


                // empshiftdata params 

                empShiftDataParams.EmployeeId = empShiftIdParms.EmployeeId;
                // The employee and shift chosen above are copied into all three parameter objects,
                // so the header, tender and revenue rows share the same key.
                empShiftDataParams.ShiftId = empShiftIdParms.ShiftId;

                shiftTenderParms.EmpOrTermId = empShiftIdParms.EmployeeId;
                shiftTenderParms.ShiftId = empShiftIdParms.ShiftId;

                shiftRevenueParms.EmployeeId = empShiftIdParms.EmployeeId;
                shiftRevenueParms.ShiftId = empShiftIdParms.ShiftId;

                // If TimeCreate cannot be converted, the creation date falls back to the local
                // time of the migration; the other three dates stay null instead.
                empShiftDataParams.DateCreated = shiftData.TimeCreate.TryToDateTime().GetValueOrDefault(DateTime.Now);
                empShiftDataParams.DateFirstUpdate = shiftData.TimeFirst.TryToDateTime();
                empShiftDataParams.DateLastUpdate = shiftData.TimeLast.TryToDateTime();
                empShiftDataParams.DateReset = shiftData.TimeReset.TryToDateTime();
                // Every monetary field is a whole number of pennies, scaled by the context's
                // currency divisor. Counts are copied unchanged.
                empShiftDataParams.ServerDeclaredCashTipAmount = shiftData.ServerDeclaredCashTipAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerCarriedTipAmount = shiftData.ServerTipGratCarriedOverAmt.PenniesToDecimal(currencyDivisor);
                // These fields have no counterpart in the source record and are written as zero.
                empShiftDataParams.ServerCarriedGratuityAmount = 0.0m;

                empShiftDataParams.ServerAccumulatedTipAmount = shiftData.TotalTipAccruedAmt.PenniesToDecimal(currencyDivisor);
                // Accumulated gratuity sums both payable amounts in pennies before converting. For
                // example, 300 of gratuity plus 200 of service charge gives 500, which is then
                // converted once.
                empShiftDataParams.ServerAccumulatedGratuityAmount = (shiftData.ServerPayableGratAmt + shiftData.ServerPayableServiceAmt).PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerPaidTipCount = shiftData.ServerTipGratPaidOutCount;
                empShiftDataParams.ServerPaidTipAmount = shiftData.ServerTipGratPaidOutAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerPaidGratuityCount = 0;
                empShiftDataParams.ServerPaidGratuityAmount = 0.0m;

                empShiftDataParams.ServerTipsTransferInCount = shiftData.ServerTransferInTipCount;
                empShiftDataParams.ServerTipsTransferredInAmount = shiftData.ServerTransferInTipAmt.PenniesToDecimal(currencyDivisor);

                empShiftDataParams.ServerTipsTransferOutCount = shiftData.ServerTransferOutTipCount;
                empShiftDataParams.ServerTipsTransferredOutAmount = shiftData.ServerTransferOutTipAmt.PenniesToDecimal(currencyDivisor);

                empShiftDataParams.ServerChargedTipAmount = shiftData.ServerChargedTipAmt.PenniesToDecimal(currencyDivisor);

                empShiftDataParams.ServerPayableGratuityAmount = shiftData.ServerPayableGratAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerPayableServiceChargeAmount = shiftData.ServerPayableServiceAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerNonPayableGratuityAmount = 0.0m;
                empShiftDataParams.ServerVoidCheckCount = shiftData.ServerVoidCheckCount;
                empShiftDataParams.ServerVoidCheckAmount = shiftData.ServerVoidCheckAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerVoidItemCount = shiftData.ServerVoidItemCount;
                empShiftDataParams.ServerVoidItemAmount = shiftData.ServerVoidItemAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerReturnItemCount = shiftData.ServerReturnItemCount;
                empShiftDataParams.ServerReturnItemAmount = shiftData.ServerReturnItemAmt.PenniesToDecimal(currencyDivisor);

                empShiftDataParams.ServerClosedCheckCount = shiftData.ServerTotalCheckCount;
                empShiftDataParams.ServerCoverCount = shiftData.ServerTotalCoverCount;
                // Gross sales, discount and refund totals come from helper methods on the data
                // record rather than from a single field.
                empShiftDataParams.ServerTotalGrossSalesAmount = shiftData.GetTotalSalesAmount().PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerTotalGratuityAmount = shiftData.ServerTotalGratAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerTotalServiceChargeAmount = shiftData.ServerTotalServiceAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerTotalRoundAmount = shiftData.ServerTotalRoundAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerTotalTaxAmount = shiftData.ServerTotalTaxAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerTotalDiscountAmount = shiftData.GetTotalDiscountAmount().PenniesToDecimal(currencyDivisor);

                empShiftDataParams.ServerTotalRefundSalesAmount = shiftData.GetTotalRefundAmount().PenniesToDecimal(currencyDivisor);
                empShiftDataParams.ServerRefundCovers = shiftData.ServerRefundCoverCount;
                empShiftDataParams.ServerRefundCount = shiftData.ServerRefundCheckCount;
                // The open check count comes from the server totals of the record.
                empShiftDataParams.OpenCheckCount = shiftData.ServerOpenCheckCount;

                // The cashier totals are copied in the same way: counts unchanged, amounts
                // converted from pennies.
                empShiftDataParams.CashierClosedCount = shiftData.CashierTotalCheckCount;
                empShiftDataParams.CashierRefundCount = shiftData.CashierRefundCheckCount;
                empShiftDataParams.CashierRefundAmount = shiftData.CashierRefundCheckAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.CashierNoSaleCount = shiftData.CashierNoSaleCount;
                empShiftDataParams.CashierLoanCount = shiftData.CashierLoanCount;
                empShiftDataParams.CashierLoanAmount = shiftData.CashierLoanAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.CashierWithdrawalCount = shiftData.CashierWithdrawCount;
                empShiftDataParams.CashierWithdrawalAmount = shiftData.CashierWithdrawAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.CashierCashDropAmount = shiftData.CashierDropAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.CashierPaidOutAmount = shiftData.CashierTipPayoutAmt.PenniesToDecimal(currencyDivisor);
                empShiftDataParams.CashierPaidOutCount = shiftData.CashierTipPayoutCount;

                // Upsert keyed on employee and shift. For a current shift, the row made in the
                // first pass already exists, so every column is overwritten, including
                // date_created. A previous shift has no row yet and is inserted. Unlike the tender
                // and revenue merges below, this one replaces values rather than adding to them.
                conn.Execute(@"
MERGE it_rlt.dbo.Emp_Shift_Data t
USING
( 
VALUES (
@EmployeeId 
,@ShiftId
,@DateCreated
,@DateFirstUpdate
,@DateLastUpdate
,@DateReset
,@ServerDeclaredCashTipAmount
,@ServerTotalDiscountAmount
,@ServerAccumulatedGratuityAmount
,@ServerCarriedGratuityAmount
,@ServerNonPayableGratuityAmount 
,@ServerPaidGratuityAmount 
,@ServerClosedCheckCount
,@ServerCoverCount
,@ServerTotalRefundSalesAmount
,@ServerTotalGrossSalesAmount
,@ServerTotalTaxAmount
,@ServerAccumulatedTipAmount
,@ServerCarriedTipAmount
,@ServerPaidTipAmount
,@ServerTipsTransferredInAmount
,@ServerTipsTransferInCount
,@ServerTipsTransferredOutAmount
,@ServerTipsTransferOutCount
,@ServerRefundCount
,@ServerRefundCovers
,@ServerPaidTipCount
,@ServerChargedTipAmount
,@ServerPayableGratuityAmount
,@ServerPayableServiceChargeAmount
,@ServerTotalGratuityAmount
,@ServerTotalServiceChargeAmount
,@ServerTotalRoundAmount
,@ServerVoidCheckCount
,@ServerVoidCheckAmount
,@ServerVoidItemCount
,@ServerVoidItemAmount
,@ServerReturnItemCount
,@ServerReturnItemAmount
,@OpenCheckCount
,@CashierLoanCount	
,@CashierLoanAmount
,@CashierWithdrawalAmount
,@CashierWithdrawalCount	
,@CashierCashDropAmount
,@CashierClosedCount
,@CashierRefundCount
,@CashierRefundAmount
,@CashierNoSaleCount				
,@CashierPaidOutCount	
,@CashierPaidOutAmount
,@ServerGratTransferInAmount
,@ServerGratTransferOutAmount
		)
) AS s 
	(
emp_id 
,shift_id
,date_created
,date_first_update
,date_last_update
,date_reset
,declared_tips_amt
,discount_amt
,grat_accum_amt
,grat_carried_amt
,grat_non_pay_amt
,grat_paid_amt
,server_num_closed_checks
,num_covers
,refund_sales_amt
,sales_amt_gross
,tax_amt
,tip_accum_amt
,tip_carried_amt
,tip_paid_amt
,tips_transfer_in_amt
,tips_transfer_in_qty
,tips_transfer_out_amt
,tips_transfer_out_qty
,server_num_refund_checks
,num_refund_covers
,tip_paid_count
,charged_tip_amt
,payable_grat_amt
,payable_srvc_chrg_amt
,total_grat_amt
,total_srvc_chrg_amt
,total_round_amt
,num_void_checks
,void_check_amt
,num_void_items
,void_item_amt
,num_return_items
,return_item_amt
,open_check_count
,num_loans	
,loan_amt
,withdrawal_amt
,num_withdrawals	
,cash_drop_amt
,cashier_num_closed_checks
,cashier_num_refund_checks
,cashier_refund_check_amt
,num_no_sales
,paid_out_count	
,paid_out_amt
,grat_transfer_in_amt
,grat_transfer_out_amt
	)

ON 
	t.emp_id = s.emp_id 
    AND t.shift_id = s.shift_id

WHEN MATCHED
	THEN UPDATE SET
t.date_created = s.date_created
,t.date_first_update = s.date_first_update
,t.date_last_update = s.date_last_update
,t.date_reset = s.date_reset
,t.declared_tips_amt         = s.declared_tips_amt
,t.discount_amt              = s.discount_amt
,t.grat_accum_amt            = s.grat_accum_amt
,t.grat_carried_amt          = s.grat_carried_amt
,t.grat_non_pay_amt          = s.grat_non_pay_amt
,t.grat_paid_amt             = s.grat_paid_amt
,t.server_num_closed_checks  = s.server_num_closed_checks
,t.num_covers                = s.num_covers
,t.refund_sales_amt          = s.refund_sales_amt
,t.sales_amt_gross           = s.sales_amt_gross
,t.tax_amt                   = s.tax_amt
,t.tip_accum_amt             = s.tip_accum_amt
,t.tip_carried_amt           = s.tip_carried_amt
,t.tip_paid_amt              = s.tip_paid_amt
,t.tips_transfer_in_amt      = s.tips_transfer_in_amt
,t.tips_transfer_in_qty      = s.tips_transfer_in_qty
,t.tips_transfer_out_amt     = s.tips_transfer_out_amt
,t.tips_transfer_out_qty     = s.tips_transfer_out_qty
,t.server_num_refund_checks  = s.server_num_refund_checks
,t.num_refund_covers         = s.num_refund_covers
,t.tip_paid_count            = s.tip_paid_count
,t.charged_tip_amt           = s.charged_tip_amt
,t.payable_grat_amt          = s.payable_grat_amt
,t.payable_srvc_chrg_amt     = s.payable_srvc_chrg_amt
,t.total_grat_amt            = s.total_grat_amt
,t.total_srvc_chrg_amt       = s.total_srvc_chrg_amt
,t.total_round_amt           = s.total_round_amt
,t.num_void_checks           = s.num_void_checks
,t.void_check_amt            = s.void_check_amt
,t.num_void_items            = s.num_void_items
,t.void_item_amt             = s.void_item_amt
,t.num_return_items          = s.num_return_items
,t.return_item_amt           = s.return_item_amt
,t.open_check_count          = s.open_check_count
,t.num_loans                 = s.num_loans	
,t.loan_amt                  = s.loan_amt
,t.withdrawal_amt            = s.withdrawal_amt
,t.num_withdrawals           = s.num_withdrawals	
,t.cash_drop_amt             = s.cash_drop_amt
,t.cashier_num_closed_checks = s.cashier_num_closed_checks
,t.cashier_num_refund_checks = s.cashier_num_refund_checks
,t.cashier_refund_check_amt  = s.cashier_refund_check_amt
,t.num_no_sales              = s.num_no_sales				
,t.paid_out_count            = s.paid_out_count	
,t.paid_out_amt              = s.paid_out_amt
,t.grat_transfer_in_amt      =s.grat_transfer_in_amt
,t.grat_transfer_out_amt     =s.grat_transfer_out_amt

WHEN NOT MATCHED
	THEN INSERT
	(
emp_id 
,shift_id
,date_created
,date_first_update
,date_last_update
,date_reset
,declared_tips_amt
,discount_amt
,grat_accum_amt
,grat_carried_amt
,grat_non_pay_amt
,grat_paid_amt
,server_num_closed_checks
,num_covers
,refund_sales_amt
,sales_amt_gross
,tax_amt
,tip_accum_amt
,tip_carried_amt
,tip_paid_amt
,tips_transfer_in_amt
,tips_transfer_in_qty
,tips_transfer_out_amt
,tips_transfer_out_qty
,server_num_refund_checks
,num_refund_covers
,tip_paid_count
,charged_tip_amt
,payable_grat_amt
,payable_srvc_chrg_amt
,total_grat_amt
,total_srvc_chrg_amt
,total_round_amt
,num_void_checks
,void_check_amt
,num_void_items
,void_item_amt
,num_return_items
,return_item_amt
,open_check_count
,num_loans	
,loan_amt
,withdrawal_amt
,num_withdrawals	
,cash_drop_amt
,cashier_num_closed_checks
,cashier_num_refund_checks
,cashier_refund_check_amt
,num_no_sales		
,paid_out_count	
,paid_out_amt
,grat_transfer_in_amt
,grat_transfer_out_amt
	) 
VALUES			
	(
s.emp_id 
,s.shift_id
,s.date_created
,s.date_first_update
,s.date_last_update
,s.date_reset
,s.declared_tips_amt
,s.discount_amt
,s.grat_accum_amt
,s.grat_carried_amt
,s.grat_non_pay_amt
,s.grat_paid_amt
,s.server_num_closed_checks
,s.num_covers
,s.refund_sales_amt
,s.sales_amt_gross
,s.tax_amt
,s.tip_accum_amt
,s.tip_carried_amt
,s.tip_paid_amt
,s.tips_transfer_in_amt
,s.tips_transfer_in_qty
,s.tips_transfer_out_amt
,s.tips_transfer_out_qty
,s.server_num_refund_checks
,s.num_refund_covers
,s.tip_paid_count
,s.charged_tip_amt
,s.payable_grat_amt
,s.payable_srvc_chrg_amt
,s.total_grat_amt
,s.total_srvc_chrg_amt
,s.total_round_amt
,s.num_void_checks
,s.void_check_amt
,s.num_void_items
,s.void_item_amt
,s.num_return_items
,s.return_item_amt
,s.open_check_count
,s.num_loans	
,s.loan_amt
,s.withdrawal_amt
,s.num_withdrawals	
,s.cash_drop_amt
,s.cashier_num_closed_checks
,s.cashier_num_refund_checks
,s.cashier_refund_check_amt
,s.num_no_sales		
,s.paid_out_count	
,s.paid_out_amt
,s.grat_transfer_in_amt
,s.grat_transfer_out_amt
    );
", empShiftDataParams);

                // SHIFT TENDER
                for (int i = 0; i < 255; ++i)
                {
                    // Walks tender slots 0 through 254 of the record; each filled slot becomes or
                    // adds to one Emp_Shift_Tenders row.
                    ShiftTenderStruct shiftTenderData = shiftData.GetTender(i);

                    // Slots with no tender ID or no count are empty and are not written.
                    if (shiftTenderData.Id == 0 || shiftTenderData.Count == 0)
                        continue;

                    shiftTenderParms.Id = shiftTenderData.Id;
                    // The slot's single count is used both as the number of tendered checks and as
                    // the tender quantity.
                    shiftTenderParms.TenderCheckCount = shiftTenderData.Count;
                    shiftTenderParms.Quantity = shiftTenderData.Count;
                    shiftTenderParms.Amount = shiftTenderData.PaymentAmount.PenniesToDecimal(currencyDivisor);
                    shiftTenderParms.TipAmount = shiftTenderData.TipAmount.PenniesToDecimal(currencyDivisor);
                    shiftTenderParms.BreakageAmount = shiftTenderData.BreakageAmount.PenniesToDecimal(currencyDivisor);
                    shiftTenderParms.ChangeAmount = shiftTenderData.ChangeAmount.PenniesToDecimal(currencyDivisor);
                    shiftTenderParms.ReceivedAmount = shiftTenderData.CurrencyAmount.PenniesToDecimal(currencyDivisor);

                    // Keyed on employee, shift and tender ID. A match adds the new values to the
                    // existing ones, treating nulls as zero. So if two slots carry tender ID 5,
                    // one with 1000 and one with 250 pennies, the row ends with the sum of both
                    // converted amounts.
                    conn.Execute(@"
MERGE it_rlt.dbo.Emp_Shift_Tenders t
USING (VALUES 
(@EmpOrTermId, 
@ShiftId, 
@Id, 
@TenderCheckCount, 
@Quantity, 
@Amount, 
@ReceivedAmount, 
@BreakageAmount, 
@ChangeAmount,
@TipAmount)
) AS s 
(emp_id, 
shift_id, 
tender_id, 
num_tendered_checks, 
tender_qty, 
tender_amt, 
received_curr_amt, 
breakage_amt, 
change_amt,
tip_amt)

ON 
	 t.emp_id = s.emp_id 
	 AND t.shift_id = s.shift_id 
	 AND t.tender_id = s.tender_id 

WHEN MATCHED
	THEN UPDATE SET		
t.num_tendered_checks = ISNULL(t.num_tendered_checks, 0) + s.num_tendered_checks,
t.tender_qty 		  = ISNULL(t.tender_qty, 0) 		  + s.tender_qty 		 ,
t.tender_amt 		  = ISNULL(t.tender_amt, 0) 		  + s.tender_amt 		 ,
t.received_curr_amt   = ISNULL(t.received_curr_amt, 0)   + s.received_curr_amt  ,
t.breakage_amt 		  = ISNULL(t.breakage_amt, 0) 		  + s.breakage_amt 		 ,
t.change_amt		  = ISNULL(t.change_amt, 0)		  + s.change_amt		 ,
t.tip_amt		      = ISNULL(t.tip_amt, 0)		  + s.tip_amt		 

WHEN NOT MATCHED THEN INSERT (
emp_id, 
shift_id, 
tender_id, 
num_tendered_checks, 
tender_qty, 
tender_amt, 
received_curr_amt, 
breakage_amt, 
change_amt,
tip_amt
) 
VALUES (
s.emp_id, 
s.shift_id, 
s.tender_id, 
s.num_tendered_checks, 
s.tender_qty, 
s.tender_amt, 
s.received_curr_amt, 
s.breakage_amt, 
s.change_amt,
s.tip_amt
);
", shiftTenderParms);
                }

                // REVENUE
                for (int i = 1; i <= 98; ++i)
                {
                    // Walks revenue slots 1 through 98 of the record; slot 0 is not read.
                    ShiftRevenueStruct rev = shiftData.GetRevenue(i);

                    // Slots without a revenue category ID are empty.
                    if (rev.Id == 0)
                        continue;

                    // A slot whose four amounts are all zero adds nothing, so no row is created or
                    // touched for it.
                    if (rev.GrossSalesAmount != 0 ||
                        rev.DiscountAmount != 0 ||
                        rev.IrsGrossSalesAmount != 0 ||
                        rev.IrsDiscountAmount != 0)
                    {
                        shiftRevenueParms.Id = rev.Id;
                        shiftRevenueParms.GrossSalesAmount = rev.GrossSalesAmount.PenniesToDecimal(currencyDivisor);
                        shiftRevenueParms.DiscountAmount = rev.DiscountAmount.PenniesToDecimal(currencyDivisor);
                        shiftRevenueParms.IrsGrossSalesAmount = rev.IrsGrossSalesAmount.PenniesToDecimal(currencyDivisor);
                        shiftRevenueParms.IrsDiscountAmount = rev.IrsDiscountAmount.PenniesToDecimal(currencyDivisor);

                        // Keyed on employee, shift and revenue category. Like the tender merge, a
                        // match adds the new amounts to the stored ones, with nulls counted as
                        // zero, and a miss inserts a new row.
                        conn.Execute(@"
MERGE it_rlt.dbo.Emp_Shift_Revenue t
USING (VALUES 
(@EmployeeId
,@ShiftId 
,@Id 
,@GrossSalesAmount 
,@DiscountAmount 
,@IrsGrossSalesAmount 
,@IrsDiscountAmount)
) AS s 
(emp_id
,shift_id 
,rev_cat_id 
,sales_amt_gross 
,discount_amt 
,irs_sales_amt_gross 
,irs_discount_amt)

ON 
	 t.emp_id = s.emp_id 
	 AND t.shift_id = s.shift_id 
	 AND t.rev_cat_id = s.rev_cat_id 

WHEN MATCHED
	THEN UPDATE SET		
t.sales_amt_gross       = ISNULL(t.sales_amt_gross, 0) + s.sales_amt_gross,
t.discount_amt          = ISNULL(t.discount_amt, 0) + s.discount_amt,
t.irs_sales_amt_gross   = ISNULL(t.irs_sales_amt_gross, 0) + s.irs_sales_amt_gross,
t.irs_discount_amt      = ISNULL(t.irs_discount_amt, 0) + s.irs_discount_amt 

WHEN NOT MATCHED THEN INSERT (
emp_id
,shift_id 
,rev_cat_id 
,sales_amt_gross 
,discount_amt 
,irs_sales_amt_gross 
,irs_discount_amt 
) 
VALUES (
s.emp_id
,s.shift_id 
,s.rev_cat_id 
,s.sales_amt_gross 
,s.discount_amt 
,s.irs_sales_amt_gross 
,s.irs_discount_amt
);
", shiftRevenueParms
);
                    }
                }
            }
        }
    }
}
