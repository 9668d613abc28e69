/*
 * Moves terminal shift totals and per-tender totals from the TerminalData.idx pair into it_rlt.
 * Process rejects the whole file if any active record's header key differs from its TermID, or if
 * the pair cannot be opened. Migrate makes two passes over the records. The first pass creates,
 * for each distinct valid terminal, a Terminal_Shift row pointing at shift 2 plus an empty
 * Terminal_Shift_Data row for shift 2. The second pass maps a record with Status 1 to shift 2 and
 * a record with Status 2 to shift 1, then merges that record's totals and tender slots into those
 * tables. A MigrateShiftId per terminal makes sure each terminal gets at most one current and one
 * previous shift.
 */
namespace DalveRio.Pos.ClientInstall.LssMigration
{
    using System.Collections.Generic;
    using Dapper;
    using Pos.Domain.Boxcars.Transactions.Lss;
    using System;
    using System.Data.SqlClient;
    using Terminal.Transactions;
    using Terminal.Configuration;
    using Client.DataAccess;
    using log4net;
    using Utilities;

    public class LssMigrationStepTerminalShifts : LssMigrationStep
    {
        public override string StepName { get { return "Terminal Shift Migration"; } }
        public override string IdxName { get { return @"TerminalData.idx"; } }

        /// <summary>
        /// Validation skips inactive records, so a corrupt key on an unused slot does not block
        /// migration.
        /// </summary>
        protected override void Process(string idxFilePath)
        {
            LssTermShiftIdxDatFileDataReader reader;
            try
            {
                reader = new LssTermShiftIdxDatFileDataReader(idxFilePath);

                // validate the data file
                foreach (var record in reader.Records)
                {
                    if (!record.Header.bActiveFlag || record.Header.iKey0 == record.Data.TermID)
                        continue;

                    Log.Error(string.Format("{0}: Term ID in header [{1}] does not match data file [{2}], this file data is corrupted!!!  Unable to migrate Terminal Shift Data!", IdxName, record.Header.iKey0, record.Data.TermID));
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("{0} cannot open LSS_DB file pair.  Skipping!", IdxName), ex);
                return;
            }

            // The connection is disposed once Migrate returns or throws, and a database error is
            // not caught here.
            using (var conn = RltRepository.GetConnection())
            {
                Migrate(conn, reader, ParentTask.Context);
            }
        }

        /// <summary>
        /// Every money value read from the file goes through PenniesToDecimal with the same
        /// CurrencyDivisor taken from the parent task's context.
        /// </summary>
        private void Migrate(SqlConnection conn, LssTermShiftIdxDatFileDataReader reader, PosContext context)
        {
            // cache the divisor
            var divisor = context.CurrencyDivisor;

            // ShiftId starts at 2 so that every terminal's first-pass rows are created for the
            // current shift, and the second pass overwrites ShiftId for each record.
            var dtoIds = new TerminalShiftIdData { ShiftId = 2 };
            var dtoData = new TerminalShiftData();
            var dtoTender = new ShiftTenderData();

            // keep track of the terminals being added
            var cfgShifts = new Dictionary<int, MigrateShiftId>(); // Key = CfgId

            // first pass: add all terminals
            foreach (var record in reader.Records)
            {
                // The first pass skips inactive records, negative index or offset values, TermIDs
                // below 1, and terminals already registered.
                var header = record.Header;
                var data = record.Data;

                // abort if not in use
                if (!header.bActiveFlag) continue;

                // abort is this is corrupted
                if (header.iIndex < 0 || header.iDataOffset < 0) continue;

                // ignore invalid terminal ids
                if (data.TermID < 1) continue;

                // if this configuration has already been added, skip addition
                if (cfgShifts.ContainsKey(data.TermID)) continue;

                // store the configuration for later KvpValue update
                cfgShifts.Add(data.TermID, new MigrateShiftId(data.TermID));

                // set the values
                dtoIds.TerminalId = data.TermID;

                // For terminal 5 this inserts Terminal_Shift (5, 2) and a Terminal_Shift_Data row
                // (5, 2, now). A later Status 1 record for terminal 5 then matches that row in the
                // MERGE below.
                const string sql = @"
INSERT INTO it_rlt.dbo.Terminal_Shift (term_id, curr_shift_id) VALUES (@TerminalId, @ShiftId);
INSERT INTO it_rlt.dbo.Terminal_Shift_Data 
    (term_id, shift_id, date_created) 
    VALUES (@TerminalId, @ShiftId, GETDATE());";
                conn.Execute(sql, dtoIds);
            }

            // shift through each terminal index
            foreach (var record in reader.Records)
            {
                // The second pass uses the shared index check, which is separate from the first
                // pass's checks. The dictionary lookup below expects the first pass to have
                // registered this TermID.
                if (!LogAndValidateIndexRecord(record.Header)) continue;

                var header = record.Header;
                var data = record.Data;

                // ignore invalid terminal ids
                if (data.TermID < 1)
                {
                    Log.Warn(string.Format("{0}: Term ID cannot be less than 1, skipping index [{1}]", IdxName, header.iIndex));
                    continue;
                }

                // get the pair of ids for the terminal
                var ids = cfgShifts[data.TermID];

                // set the values
                dtoIds.TerminalId = data.TermID;
                // C# continue inside this switch moves to the next record, so any status other
                // than 1 or 2 writes nothing.
                switch (record.Data.Status)
                {
                    case 1: // current
                        // A non-zero CurrId means a current shift was already merged for this
                        // terminal, so a second one is logged and dropped.
                        if (ids.CurrId != 0)
                        {
                            Log.Warn(string.Format("{0}: Term [{1}] has more than one current shift, skipping index [{2}]", IdxName, data.TermID, header.iIndex));
                            continue;
                        }
                        // Shift 2 is the current shift. Storing it in the tracker also marks the
                        // slot as used.
                        ids.CurrId = (dtoIds.ShiftId = 2);
                        break;
                    case 2: // previous
                        if (ids.PrevId != 0)
                        {
                            Log.Warn(string.Format("{0}: Term [{1}] has more than one previous shift, skipping index [{2}]", IdxName, data.TermID, header.iIndex));
                            continue;
                        }
                        // Shift 1 is the previous shift, which gets its own Terminal_Shift_Data
                        // row through the MERGE's insert branch.
                        ids.PrevId = (dtoIds.ShiftId = 1);
                        break;
                    default: // skip
                        continue;
                }

                // update the data values
                dtoData.TerminalId = dtoIds.TerminalId;
                dtoData.ShiftId = dtoIds.ShiftId;

                // Tender rows are keyed by terminal ID, carried in EmpOrTermId, together with the
                // shift chosen above.
                dtoTender.EmpOrTermId = dtoIds.TerminalId;
                dtoTender.ShiftId = dtoIds.ShiftId;

                // Only the creation time falls back to the current time. The other timestamps stay
                // null when TryToDateTime cannot convert them and are written as NULL.
                dtoData.DateCreated = data.TimeCreate.TryToDateTime() ?? DateTime.Now;
                dtoData.DateFirstUpdate = data.TimeFirst.TryToDateTime();
                dtoData.DateLastUpdate = data.TimeLast.TryToDateTime();
                dtoData.DateReset = data.TimeReset.TryToDateTime();
                // The file's total check count is stored as the closed check count.
                dtoData.ClosedCount = data.TotalCheckCount;
                dtoData.RefundCount = data.RefundCheckCount;
                dtoData.RefundAmount = data.RefundCheckAmt.PenniesToDecimal(divisor);
                dtoData.NoSaleCount = data.NoSaleCount;
                dtoData.LoanCount = data.LoanCount;
                dtoData.LoanAmount = data.LoanAmt.PenniesToDecimal(divisor);
                dtoData.WithdrawalCount = data.WithdrawCount;
                dtoData.WithdrawalAmount = data.WithdrawAmt.PenniesToDecimal(divisor);
                dtoData.CashDropAmount = data.DropAmt.PenniesToDecimal(divisor);
                // The file's tip payout count and amount fill the paid-out columns.
                dtoData.PaidOutAmount = data.TipPayoutAmt.PenniesToDecimal(divisor);
                dtoData.PaidOutCount = data.TipPayoutCount;

                // update the terminal record
                const string mergeTerminalData = @"
MERGE it_rlt.dbo.Terminal_Shift_Data t
USING
( 
VALUES (
@TerminalId, 
@ShiftId, 
@DateCreated,
@DateFirstUpdate,
@DateLastUpdate,
@DateReset,
@OpenCheckCount,
@NoSaleCount, 
@LoanCount, 
@LoanAmount, 
@WithdrawalCount, 
@WithdrawalAmount, 
@CashDropAmount, 
@ClosedCount, 
@RefundCount, 
@RefundAmount, 
@PaidOutCount, 
@PaidOutAmount
		)
) AS s 
(
term_id, 
shift_id, 
date_created,
date_first_update,
date_last_update,
date_reset,
open_check_count,
num_no_sales, 
num_loans, 
loan_amt, 
num_withdrawals, 
withdrawal_amt, 
cash_drop_amt, 
num_closed_checks, 
num_refund_checks, 
refund_check_amt, 
paid_out_count, 
paid_out_amt
	)

ON 
	t.term_id = s.term_id
    AND t.shift_id = s.shift_id

WHEN MATCHED
	THEN UPDATE SET
t.date_created = s.date_created
,t.date_first_update = s.date_first_update
,t.date_last_update = s.date_last_update
,t.date_reset = s.date_reset
,t.open_check_count   = s.open_check_count
,t.num_no_sales      = s.num_no_sales
,t.num_loans         = s.num_loans
,t.loan_amt          = s.loan_amt
,t.num_withdrawals   = s.num_withdrawals
,t.withdrawal_amt    = s.withdrawal_amt
,t.cash_drop_amt     = s.cash_drop_amt
,t.num_closed_checks = s.num_closed_checks
,t.num_refund_checks = s.num_refund_checks
,t.refund_check_amt  = s.refund_check_amt
,t.paid_out_count    = s.paid_out_count
,t.paid_out_amt      = s.paid_out_amt

WHEN NOT MATCHED THEN INSERT
(
term_id, 
shift_id, 
date_created,
date_first_update,
date_last_update,
date_reset,
open_check_count,
num_no_sales, 
num_loans, 
loan_amt, 
num_withdrawals, 
withdrawal_amt, 
cash_drop_amt, 
num_closed_checks, 
num_refund_checks, 
refund_check_amt, 
paid_out_count, 
paid_out_amt
) 
VALUES			
(
s.term_id, 
s.shift_id, 
s.date_created,
s.date_first_update,
s.date_last_update,
s.date_reset,
s.open_check_count,
s.num_no_sales, 
s.num_loans, 
s.loan_amt, 
s.num_withdrawals, 
s.withdrawal_amt, 
s.cash_drop_amt, 
s.num_closed_checks, 
s.num_refund_checks, 
s.refund_check_amt, 
s.paid_out_count, 
s.paid_out_amt
);
";
                // The MERGE matches on (term_id, shift_id). It overwrites the first-pass shift 2
                // row for a current shift and inserts a new row for a previous shift.
                conn.Execute(mergeTerminalData, dtoData);

                // update tender records
                for (int iTender = 0; iTender < 255; iTender++)
                {
                    // The loop covers tender slots 0 to 254, and slots with a zero Id or zero
                    // Count are empty and skipped.
                    var ts = data.GetTender(iTender);
                    if (ts.Id == 0 || ts.Count == 0) continue;

                    // The tender DTO is reused, and all tender fields are reassigned for each
                    // slot, while the terminal and shift IDs stay as set for the record.
                    dtoTender.Id = ts.Id;
                    dtoTender.TenderCheckCount = ts.Count;
                    dtoTender.Quantity = ts.Count;
                    dtoTender.Amount = ts.PaymentAmount.PenniesToDecimal(divisor);
                    dtoTender.TipAmount = ts.TipAmount.PenniesToDecimal(divisor);
                    dtoTender.BreakageAmount = ts.BreakageAmount.PenniesToDecimal(divisor);
                    dtoTender.ChangeAmount = ts.ChangeAmount.PenniesToDecimal(divisor);
                    dtoTender.ReceivedAmount = ts.CurrencyAmount.PenniesToDecimal(divisor);

                    const string mergeTenderData = @"
MERGE it_rlt.dbo.Terminal_Shift_Tender t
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
    (term_id, 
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
	 t.term_id = s.term_id 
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
	term_id, 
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
	s.term_id, 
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
";
                    // On a match the MERGE adds to the existing totals (NULL counts as 0). Two
                    // slots of one record with tender 3 at 10.00 each therefore end as one row
                    // with tender_amt 20.00.
                    conn.Execute(mergeTenderData, dtoTender);
                }
            }
        }
    }

    /// <summary>
    /// Tracks per terminal which shifts have been merged in the second pass. CfgId holds the
    /// TermID, and 0 in PrevId or CurrId means that shift has not been seen yet.
    /// </summary>
    class MigrateShiftId
    {
        public MigrateShiftId(int cfgId)
        {
            CfgId = cfgId;
        }

        public int CfgId { get; set; }
        public int PrevId { get; set; }
        public int CurrId { get; set; }
    }
}
