/*
 * Stores a point-of-sale terminal's local state in SQL Server through Dapper: open and closed
 * checks, employee clock status and serving teams, per-shift totals for employees and terminals,
 * order sequence numbers, and an outbound upload queue with a dead-letter table. Each write that
 * records a transaction runs in one SqlTransaction together with QueueLsrUpload, so the local
 * change and the message to send upstream are committed or discarded together. Shift totals are
 * only ever increased by deltas, and a shift row must exist before it can be updated; the
 * GetOrCreate...ShiftIdData methods and the reset methods create those rows. GetQueuedItem reads
 * the queue in id order and RemoveFromQueued drains it, while the MoveLss... methods move rows
 * between the active and dead-letter tables and keep their ids. Settings read from the ini file by
 * the constructor, and again by Initialize, decide the sequence-number answers and the auto tip
 * payout flag.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using DalveRio.DomainObjects;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.ServiceChannels.LsrDispatch;
using DalveRio.Pos.Terminal.ServiceChannels.Tsi;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.TWS.ConnectManagement;
using log4net;

namespace DalveRio.Pos.Client.DataAccess
{
    /// <summary>
    /// Implements both repository interfaces over one set of tables. Each public method gets its
    /// own connection from GetConnection and disposes it before returning, so no connection or
    /// transaction is held between calls.
    /// </summary>
    public class RltRepository : IRltRepository, IOrderRepository
    {
        /// <summary>
        /// Name of the database that holds the runtime tables. The SQL text in this class writes
        /// the database name out directly and does not read this constant.
        /// </summary>
        public const string ItRltDbName = "it_rlt";

        /// <summary>
        /// Read once from the LSS AutoTipPayout key. FindEmployeeShiftSettings copies it into every
        /// settings object it returns.
        /// </summary>
        private readonly bool _doAutoTipPayout;
        private readonly ILog _log = LogManager.GetLogger(typeof(RltRepository));
        /// <summary>
        /// Parsed from MaxSeqNumber. It is 0 when the key is missing, cannot be parsed or is
        /// negative. GetMaximumSequenceNumber returns it unchanged.
        /// </summary>
        private int _maximumSequenceNumber;
        /// <summary>
        /// Null when SeqRestrictPCList is absent or empty, or when parsing it threw.
        /// IsProfitCenterSequenceNumberRestricted treats null as "nothing restricted". A list whose
        /// entries all fail to parse becomes an empty list, not null.
        /// </summary>
        private List<int> _retstricedProfitCentersForOrderSeqNums;
        /// <summary>
        /// Only Initialize sets this, after its ini parsing finishes. The constructor leaves it
        /// false even though it parses the same keys.
        /// </summary>
        private bool _isInitialized;

        public RltRepository()
        {
            TalroNexIniFileParser iniFileParser = new TalroNexIniFileParser();
            // bool.TryParse accepts only "true" or "false", ignoring case and surrounding spaces.
            // Any other text, such as "yes" or "1", leaves automatic tip payout off.
            if (!bool.TryParse(iniFileParser.GetValue("LSS", "AutoTipPayout", "false"), out _doAutoTipPayout))
            {
                _doAutoTipPayout = false;
            }

            int maximumSequenceNumber = 0;
            string maxSeqNumberValue = iniFileParser.GetValue("Kitchen Video", "MaxSeqNumber", "0");
            // int.TryParse sets the out value to 0 when it fails. A value such as "ten" therefore
            // logs a warning and leaves the maximum at 0.
            if (!int.TryParse(maxSeqNumberValue, out maximumSequenceNumber))
            {
                _log.Warn($"Failed to parse maximum order sequence number [{maxSeqNumberValue}]");
            }

            // Negative values are clamped. "-5" parses, logs a range warning and is stored as 0.
            if (maximumSequenceNumber < 0)
            {
                _log.Warn($"Maximum order sequence number [{maximumSequenceNumber}] is out of range (below 0)");
                maximumSequenceNumber = 0;
            }

            _maximumSequenceNumber = maximumSequenceNumber;
            _log.Info($"Maximum order sequence number [{_maximumSequenceNumber}].");

            // No default is passed for this key. string.IsNullOrEmpty below covers both a null and
            // an empty result, and in either case the field stays null.
            string restrictedProfitCenterList = iniFileParser.GetValue("Kitchen Video", "SeqRestrictPCList");
            try
            {
                if (!string.IsNullOrEmpty(restrictedProfitCenterList))
                {
                    // Splitting on commas with RemoveEmptyEntries drops blank slots, and
                    // int.TryParse accepts leading and trailing spaces. So "10, 12,,x" yields [10,
                    // 12], and "x" is skipped without a message.
                    string[] profitCenters = restrictedProfitCenterList.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (profitCenters.Length > 0)
                    {
                        _retstricedProfitCentersForOrderSeqNums = new List<int>(profitCenters.Length);
                        foreach (string profitCenter in profitCenters)
                        {
                            int id;
                            if (int.TryParse(profitCenter, out id))
                            {
                                _retstricedProfitCentersForOrderSeqNums.Add(id);
                            }
                        }

                        _log.Info($"Profit centers restricted for order sequence numbers: {string.Join(", ", _retstricedProfitCentersForOrderSeqNums)}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception throws away the partly built list, so the repository ends up with
                // no restricted profit centers.
                _log.Error($"Failed to parse restricted profit centers [{restrictedProfitCenterList}] for order sequence numbers.", ex);
                _retstricedProfitCentersForOrderSeqNums = null;
            }
        }

        /// <summary>
        /// Supplies the store auth code, plus the server address and credentials for direct
        /// requests. When it is null, ValidateStoreAuthCodeAsync accepts any code, and the employee
        /// setters fall back to queuing because the null access inside their try block is caught.
        /// </summary>
        public IClientConnectManager ConnectManager { get; set; }

        public bool IsInitialized
        {
            get
            {
                return _isInitialized;
            }
        }

        public bool DoWriteSkuLog { get; set; }

        public bool DoWriteGaLog { get; set; }

        public bool DoWritePmsLog { get; set; }

        public bool UseRoundBinForPms { get; set; }

        public List<int> OperaTvcAllowed { get; set; }

        public TerminalClientInfo FindClientByTerminalId(int terminalId)
        {
            throw new NotImplementedException();
        }

        #region Methods

        public const string MergeOpenChecksQuery = @"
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
";

        public const string InsertOpenCheckRevenueQuery = @"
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
,@GrossRevenueAmountTaxIncluded);";

        /// <summary>
        /// Adds a revenue delta to the row keyed by employee, shift and revenue category, and
        /// creates the row on first use. ISNULL turns a stored NULL into 0 first: NULL plus 12.50
        /// gives 12.50, and a later 7.50 makes 20.00. Callers must therefore pass amounts for one
        /// transaction, never running totals.
        /// </summary>
        public const string MergeEmpShiftRevenueQuery = @"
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
";

        public const string MergeEmpShiftTenderQuery = @"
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
";

        /// <summary>
        /// Terminal version of MergeEmpShiftTenderQuery. A row holding 3 checks and 50.00 tendered,
        /// plus a delta of 1 check and 20.00, becomes 4 checks and 70.00. The first tender for a
        /// terminal shift inserts the delta as it is.
        /// </summary>
        public const string MergeTermShiftTenderQuery = @"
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

        /// <summary>
        /// Appends a message to the upload queue. The insert gives no id, so the table assigns one,
        /// and GetQueuedItem's ascending id order makes the queue first in, first out. Nothing here
        /// merges duplicates: the same payload queued twice is sent twice.
        /// </summary>
        public const string MergeUploadQueueQuery = @"INSERT INTO it_rlt.dbo.Upload_Queue (term_id, extra_id, lsr_id, data) VALUES (@TerminalId, @ExtraId, @LsrType, @Data);";

        /// <summary>
        /// SetIdentityInsertOn and SetIdentityInsertOff use this name. It must be the same table
        /// that the dead-letter restore statements insert explicit ids into.
        /// </summary>
        private const string UploadQueueTableName = "it_rlt.dbo.Upload_Queue";

        /// <summary>
        /// Adds a delta to each counter of one employee shift row, treating NULL columns as 0. The
        /// statement only updates: if there is no Emp_Shift_Data row for the employee and shift,
        /// nothing changes and no error is raised. GetOrCreateEmployeeShiftIdData and
        /// PersistEmployeeShiftResetAsync create those rows.
        /// </summary>
        private const string UpdateEmpShiftDataQuery = @"
UPDATE it_rlt.dbo.Emp_Shift_Data SET
 declared_tips_amt         = ISNULL(declared_tips_amt, 0) + @ServerDeclaredCashTipAmount
,discount_amt              = ISNULL(discount_amt, 0) + @ServerTotalDiscountAmount
,grat_accum_amt            = ISNULL(grat_accum_amt, 0) + @ServerAccumulatedGratuityAmount
,grat_carried_amt          = ISNULL(grat_carried_amt, 0) + @ServerCarriedGratuityAmount
,grat_non_pay_amt          = ISNULL(grat_non_pay_amt, 0) + @ServerNonPayableGratuityAmount 
,grat_paid_amt             = ISNULL(grat_paid_amt, 0) + @ServerPaidGratuityAmount 
,server_num_closed_checks  = ISNULL(server_num_closed_checks, 0) + @ServerClosedCheckCount
,num_covers                = ISNULL(num_covers, 0) + @ServerCoverCount
,refund_sales_amt          = ISNULL(refund_sales_amt, 0) + @ServerTotalRefundSalesAmount
,sales_amt_gross           = ISNULL(sales_amt_gross, 0) + @ServerTotalGrossSalesAmount
,tax_amt                   = ISNULL(tax_amt, 0) + @ServerTotalTaxAmount
,tip_accum_amt             = ISNULL(tip_accum_amt, 0) + @ServerAccumulatedTipAmount
,tip_carried_amt           = ISNULL(tip_carried_amt, 0) + @ServerCarriedTipAmount
,tip_paid_amt              = ISNULL(tip_paid_amt, 0) + @ServerPaidTipAmount
,tips_transfer_in_amt      = ISNULL(tips_transfer_in_amt, 0) + @ServerTipsTransferredInAmount
,tips_transfer_in_qty      = ISNULL(tips_transfer_in_qty, 0) + @ServerTipsTransferInCount
,tips_transfer_out_amt     = ISNULL(tips_transfer_out_amt, 0) + @ServerTipsTransferredOutAmount
,tips_transfer_out_qty     = ISNULL(tips_transfer_out_qty, 0) + @ServerTipsTransferOutCount
,server_num_refund_checks  = ISNULL(server_num_refund_checks, 0) + @ServerRefundCount
,num_refund_covers         = ISNULL(num_refund_covers, 0) + @ServerRefundCovers
,tip_paid_count            = ISNULL(tip_paid_count, 0) + @ServerPaidTipCount
,charged_tip_amt           = ISNULL(charged_tip_amt, 0) + @ServerChargedTipAmount
,payable_grat_amt          = ISNULL(payable_grat_amt, 0) + @ServerPayableGratuityAmount
,payable_srvc_chrg_amt     = ISNULL(payable_srvc_chrg_amt, 0) + @ServerPayableServiceChargeAmount
,total_grat_amt            = ISNULL(total_grat_amt, 0) + @ServerTotalGratuityAmount
,total_srvc_chrg_amt       = ISNULL(total_srvc_chrg_amt, 0) + @ServerTotalServiceChargeAmount
,total_round_amt           = ISNULL(total_round_amt, 0) + @ServerTotalRoundAmount
,num_void_checks           = ISNULL(num_void_checks, 0) + @ServerVoidCheckCount
,void_check_amt            = ISNULL(void_check_amt, 0) + @ServerVoidCheckAmount
,num_void_items            = ISNULL(num_void_items, 0) + @ServerVoidItemCount
,void_item_amt             = ISNULL(void_item_amt, 0) + @ServerVoidItemAmount
,num_return_items          = ISNULL(num_return_items, 0) + @ServerReturnItemCount
,return_item_amt           = ISNULL(return_item_amt, 0) + @ServerReturnItemAmount
,open_check_count          = ISNULL(open_check_count, 0) + @OpenCheckCount
,num_loans                 = ISNULL(num_loans, 0) + @CashierLoanCount	
,loan_amt                  = ISNULL(loan_amt, 0) + @CashierLoanAmount
,withdrawal_amt            = ISNULL(withdrawal_amt, 0) + @CashierWithdrawalAmount
,num_withdrawals           = ISNULL(num_withdrawals, 0) + @CashierWithdrawalCount	
,cash_drop_amt             = ISNULL(cash_drop_amt, 0) + @CashierCashDropAmount
,cashier_num_closed_checks = ISNULL(cashier_num_closed_checks, 0) + @CashierClosedCount
,cashier_num_refund_checks = ISNULL(cashier_num_refund_checks, 0) + @CashierRefundCount
,cashier_refund_check_amt  = ISNULL(cashier_refund_check_amt, 0) + @CashierRefundAmount
,num_no_sales              = ISNULL(num_no_sales, 0) + @CashierNoSaleCount				
,paid_out_count            = ISNULL(paid_out_count, 0) + @CashierPaidOutCount	
,paid_out_amt              = ISNULL(paid_out_amt, 0) + @CashierPaidOutAmount
,grat_transfer_in_amt      = ISNULL(grat_transfer_in_amt, 0) + @ServerGratTransferInAmount
,grat_transfer_out_amt     = ISNULL(grat_transfer_out_amt, 0) + @ServerGratTransferOutAmount

WHERE emp_id = @EmployeeId AND shift_id = @ShiftId;
";

        /// <summary>
        /// The same delta update for terminals, keyed by term_id and shift_id. It also does nothing
        /// when the shift row is missing; GetOrCreateTerminalShiftIdData and
        /// PersistTerminalShiftResetAsync create that row.
        /// </summary>
        public const string UpdateTermShiftDataQuery = @"
UPDATE it_rlt.dbo.Terminal_Shift_Data SET
 open_check_count   = ISNULL(open_check_count, 0) + @OpenCheckCount
,num_no_sales      = ISNULL(num_no_sales, 0) + @NoSaleCount
,num_loans         = ISNULL(num_loans, 0) + @LoanCount
,loan_amt          = ISNULL(loan_amt, 0) + @LoanAmount
,num_withdrawals   = ISNULL(num_withdrawals, 0) + @WithdrawalCount
,withdrawal_amt    = ISNULL(withdrawal_amt, 0) + @WithdrawalAmount
,cash_drop_amt     = ISNULL(cash_drop_amt, 0) + @CashDropAmount
,num_closed_checks = ISNULL(num_closed_checks, 0) + @ClosedCount
,num_refund_checks = ISNULL(num_refund_checks, 0) + @RefundCount
,refund_check_amt  = ISNULL(refund_check_amt, 0) + @RefundAmount
,paid_out_count    = ISNULL(paid_out_count, 0) + @PaidOutCount
,paid_out_amt      = ISNULL(paid_out_amt, 0) + @PaidOutAmount

WHERE term_id = @TerminalId AND shift_id = @ShiftId;
";

        #endregion Methods

        #region Check / Order

        /// <summary>
        /// Column aliases match OpenCheck property names so Dapper can map them. Callers append
        /// their own WHERE clause and terminator, so the text must end at the FROM clause.
        /// </summary>
        private const string OpenCheckSelect = @"
SELECT check_no AS CheckNumber
      ,check_type_id AS CheckTypeId
      ,discount_amt AS DiscountAmount
      ,grat_amt AS GratuityAmount
      ,locked_by_term_id AS LockedByTerminalId
      ,meal_period_id AS MealPeriodId
      ,num_covers AS CoverCount
      ,open_dttime AS OpenDateTime
      ,open_term_id AS OpenTerminalId
      ,profit_center_id AS ProfitCenterId
      ,sales_amt_gross AS GrossRevenueAmount
      ,server_emp_id AS ServerEmployeeId
      ,server_pos_name AS ServerPosName
      ,service_charge_amt AS ServiceChargeAmount
      ,table_alpha_no AS TableName
      ,table_no AS TableNumber
      ,tax_amt AS TaxAmount
      ,team_emp_ids AS TeamServingIds
      ,tip_amt AS TipAmount
      ,check_guid AS OrderGuid
      ,check_blob AS Orderlist
      ,reprint_count AS ReceiptReprintCount
      ,utc_updated_datetime AS UtcUpdateDateTime
      ,split_seat_id AS SplitSeatId
      ,scheduled_check AS ScheduledCheck
      ,has_hold_items AS HasHoldItems
FROM it_rlt.dbo.Open_Checks 
";

        /// <summary>
        /// Finishes synchronously; the await only fits the async signature. When ConnectManager is
        /// set, the code must equal its AuthCode under ==. When it is not set, any code passes,
        /// including null.
        /// </summary>
        public async Task<bool> ValidateStoreAuthCodeAsync(PosContext context, int terminalId, string storeAuthCode)
        {
            await Task.CompletedTask;
            if (ConnectManager != null)
            {
                return ConnectManager.AuthCode == storeAuthCode;
            }

            return true;
        }

        public async Task<bool> OpenOrderExists(int enterpriseId, int storeId, int checkNumber)
        {
            using (SqlConnection conn = GetConnection())
            {
                // COUNT(*) always returns a number, so the result is a plain true or false, with
                // no null case.
                int count = await conn.ExecuteScalarAsync<int>("SELECT COUNT(*) FROM it_rlt.dbo.Open_Checks WHERE check_no = @checkNumber;", new { checkNumber });
                return count > 0;
            }
        }

        public async Task<bool> VerifyDuplicateClosedCheckAsync(PosContext context, Order order)
        {
            using (SqlConnection conn = GetConnection())
            {
                // AND binds tighter than OR. A row counts when both its number and its close time
                // equal the order's, or when its guid alone matches. A reused check number with a
                // different close time and a different guid is not a duplicate.
                int count = await conn.ExecuteScalarAsync<int>(@"
SELECT COUNT(*) 
FROM it_rlt.dbo.Closed_Checks 
WHERE check_no = @CheckNumber AND closed_dttime = @DateTime
OR check_guid = @CheckGuid;",
                    new ValidateDuplicateCheck(order) { EnterpriseId = context.EnterpriseId, CheckNumber = order.OrderNumber, DateTime = order.ClosedDateTime});
                return count > 0;
            }
        }

        public async Task SetCheckStatus(PosContext context, int associatedCheckNumber, OrderStatus status)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Updates only the most recently closed row with this number, because the subquery
                // picks the latest closed_dttime. Rows that share that exact time would all be
                // updated. If there is no closed row, nothing changes.
                await conn.ExecuteAsync(@"
UPDATE it_rlt.dbo.Closed_Checks 
SET check_status = @Status 
WHERE check_no = @CheckNumber 
    AND closed_dttime =
(
SELECT TOP 1 closed_dttime FROM it_rlt.dbo.Closed_Checks 
WHERE check_no = @CheckNumber 
ORDER BY closed_dttime DESC
);",
                    new CheckStatusDto
                    {
                        EnterpriseId = context.EnterpriseId,
                        CheckNumber = associatedCheckNumber,
                        Status = status
                    });
            }
        }

        public OpenCheck GetOrder(int enterpriseId, int storeId, Guid orderGuid)
        {
            using (SqlConnection conn = GetConnection())
            {
                // QueryFirstOrDefault returns null when no open check has this guid.
                return conn.QueryFirstOrDefault<OpenCheck>(OpenCheckSelect + " WHERE check_guid = @orderGuid;", new { orderGuid });
            }
        }

        public async Task<OpenCheck> GetOrderAsync(PosContext context, int checkNumber)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Null when the check is not open. Closed checks are stored in Closed_Checks,
                // which this lookup does not search.
                return await conn.QueryFirstOrDefaultAsync<OpenCheck>(OpenCheckSelect + " WHERE check_no = @checkNumber;", new { checkNumber });
            }
        }

        public OrderData GetClosedOrderByCheckNumber(int checkNumber, DateTime? searchDate, int enterpriseId, int storeId)
        {
            using (SqlConnection conn = GetConnection())
            {
                string sqlCommand;
                // With a search date, the check must have closed within an hour either way.
                // DATEDIFF counts minute boundaries, so a close at 12:00 matches a search of 12:59
                // (59) but not 13:00 (60). That branch has no ORDER BY, so when several rows
                // match, which one is returned is not fixed. Without a date, the latest close is
                // returned.
                if (searchDate.HasValue)
                {
                    DateTime localSearchDate = (DateTime)searchDate;
                    sqlCommand = @"
SELECT TOP 1
	check_no AS CheckNumber
	,check_guid AS OrderGuid
	,check_blob AS Data 
FROM it_rlt.dbo.Closed_Checks WITH (NOLOCK)
WHERE check_no = @checkNumber  AND (ABS(DATEDIFF(minute, closed_dttime, @closeDate)) < 60);";
                    return conn.QueryFirstOrDefault<OrderData>(sqlCommand, new { closeDate = localSearchDate, checkNumber = checkNumber, enterpriseId = enterpriseId, storeId = storeId });
                }

                sqlCommand = @"
SELECT TOP 1
	check_no AS CheckNumber
	,check_guid AS OrderGuid
	,check_blob AS Data 
FROM it_rlt.dbo.Closed_Checks WITH (NOLOCK)
WHERE check_no = @checkNumber  ORDER BY closed_dttime DESC;";
                return conn.QueryFirstOrDefault<OrderData>(sqlCommand, new { checkNumber = checkNumber, enterpriseId = enterpriseId, storeId = storeId });
            }
        }

        /// <summary>
        /// The same lookup as GetClosedOrderByCheckNumber, but it also returns check_status and
        /// takes the enterprise and store values from the context.
        /// </summary>
        public async Task<OrderData> GetClosedOrderByCheckNumberAsync(PosContext context, int terminalId, int checkNumber, DateTime? searchDate)
        {
            using (SqlConnection conn = GetConnection())
            {
                string sqlCommand;
                if (searchDate.HasValue)
                {
                    DateTime localSearchDate = (DateTime)searchDate;
                    sqlCommand = @"
SELECT TOP 1
	check_no AS CheckNumber
	,check_guid AS OrderGuid
    ,check_status AS Status
	,check_blob AS Data 
FROM it_rlt.dbo.Closed_Checks WITH (NOLOCK)
WHERE check_no = @checkNumber  AND (ABS(DATEDIFF(minute, closed_dttime, @closeDate)) < 60);";
                    return await conn.QueryFirstOrDefaultAsync<OrderData>(sqlCommand, new { closeDate = localSearchDate, checkNumber = checkNumber, enterpriseId = context.EnterpriseId, storeId = context.StoreId });
                }

                sqlCommand = @"
SELECT TOP 1
	check_no AS CheckNumber
	,check_guid AS OrderGuid
    ,check_status AS Status
	,check_blob AS Data 
FROM it_rlt.dbo.Closed_Checks WITH (NOLOCK)
WHERE check_no = @checkNumber  ORDER BY closed_dttime DESC;";
                return await conn.QueryFirstOrDefaultAsync<OrderData>(sqlCommand, new { checkNumber = checkNumber, enterpriseId = context.EnterpriseId, storeId = context.StoreId });
            }
        }

        public List<OpenCheck> GetOrdersFromProfitCenterIds(int[] profitCenterId)
        {
            throw new NotImplementedException();
        }

        public List<OpenCheck> GetOrdersByTableNumber(int enterpriseId, int storeId, string tableNumber, bool contains)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads all open checks that pass the profit center filter, then filters by employee and
        /// table and cuts to one page in memory. PageSize therefore counts only checks that pass
        /// every filter. The query has no ORDER BY, so rows come in whatever order the server
        /// returns.
        /// </summary>
        public async Task<List<OpenCheckSummary>> GetOpenChecksAsync(PosContext context, OpenCheckRequestFilter filter)
        {
            List<OpenCheckSummary> checkList = new List<OpenCheckSummary>();
            List<OpenCheckSummaryDto> dtoList;
            using (SqlConnection conn = GetConnection())
            {
                // The server name comes from the current Emp_Master row through the LEFT JOIN, not
                // from the stored server_pos_name column, and it is null when the employee is not
                // found. A null, zero or negative ProfitCenterId turns the profit center filter
                // off. check_blob is not read here.
                dtoList = (await conn.QueryAsync<OpenCheckSummaryDto>(@"
SELECT  
check_no, 
locked_by_term_id, 
check_guid, 
open_term_id, 
open_dttime, 
check_type_id, 
profit_center_id, 
meal_period_id, 
server_emp_id, 
discount_amt, 
grat_amt, 
num_covers, 
sales_amt_gross, 
e.emp_pos_name AS server_pos_name, 
service_charge_amt, 
table_alpha_no, 
table_no, 
tax_amt, 
team_emp_ids, 
tip_amt, 
reprint_count, 
utc_updated_datetime, 
split_seat_id, 
scheduled_check, 
has_hold_items
FROM it_rlt.dbo.Open_Checks o WITH (NOLOCK)
LEFT JOIN it_cfg.dbo.Emp_Master e
	ON o.server_emp_id = e.emp_id
WHERE @ProfitCenterId IS NULL OR profit_center_id = @ProfitCenterId OR @ProfitCenterId <= 0;
;",
                    (object)filter)).ToList();
            }

            if (dtoList.Count == 0)
            {
                // Callers always get a list, never null. When no rows come back it is a new empty
                // list rather than the one declared above.
                return new List<OpenCheckSummary>(0);
            }

            // A missing EmployeeId becomes 0, and 0 or a negative id turns the employee filter
            // off. An empty Table string counts as null, which means any table.
            int employeeId = filter.EmployeeId ?? 0;
            string table = string.IsNullOrEmpty(filter.Table) ? null : filter.Table;

            foreach (OpenCheckSummaryDto dto in dtoList)
            {
                // don't include too many checks at a time
                if (checkList.Count == filter.PageSize)
                {
                    // The count is checked before the filters, so the loop stops as soon as one
                    // full page of matching checks has been collected.
                    break;
                }

                // if looking for a specific employees checks, check if this check is for them
                if (employeeId > 0 && (string.IsNullOrEmpty(dto.team_emp_ids) || !dto.Team.Contains(employeeId)))
                {
                    // Only team_emp_ids is checked here. A check whose server_emp_id equals the
                    // id, but whose team list does not include it, is skipped.
                    continue;
                }

                // if looking for a specific table's checks, check the table name
                if (table != null && string.Compare(table, dto.table_alpha_no, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // OrdinalIgnoreCase makes "a12" match "A12". A check with a null table name
                    // never matches a non-null filter, because the comparison is then non-zero.
                    continue;
                }

                // The narrowing casts assume the stored values fit: split_seat_id in a byte, and
                // check_type_id and num_covers in a short. A check counts as having held items
                // when has_hold_items is above 0.
                OpenCheckSummary item = new OpenCheckSummary
                {
                    ProfitCenterId = dto.profit_center_id,
                    ServerEmployeeId = dto.server_emp_id,
                    TeamMemberIds = dto.Team,
                    MealPeriodId = dto.meal_period_id,
                    SplitSeatId = (byte)dto.split_seat_id,
                    CheckNumber = dto.check_no,
                    CheckTypeId = (short)dto.check_type_id,
                    TableName = dto.table_alpha_no,
                    TableNumber = dto.table_no,
                    OpenTerminalId = dto.open_term_id,
                    OrderGuid = dto.check_guid,
                    GrossRevenueAmount = dto.sales_amt_gross,
                    TipAmount = dto.tip_amt,
                    TaxAmount = dto.tax_amt,
                    DiscountAmount = dto.discount_amt,
                    GratuityAmount = dto.grat_amt,
                    ServiceChargeAmount = dto.service_charge_amt,
                    OpenDateTime = dto.open_dttime,
                    CoverCount = (short)dto.num_covers,
                    HasHeldItems = dto.has_hold_items > 0,
                    ScheduleId = dto.scheduled_check,
                    ServerPosName = dto.server_pos_name
                };

                // The total is gross minus discount, plus tax, service charge, gratuity and tip.
                // For example, 20.00 - 2.00 + 1.50 + 0 + 0 + 3.00 = 22.50.
                item.CheckTotal = dto.sales_amt_gross - dto.discount_amt + dto.tax_amt + dto.service_charge_amt + dto.grat_amt + dto.tip_amt;
                checkList.Add(item);
            }

            return checkList;
        }

        #endregion Check / Order

        #region Employee

        /// <summary>
        /// Reads only the clock status row. The result is null when the employee is not clocked in,
        /// because SaveEmployeeClockOutAsync deletes that row.
        /// </summary>
        public async Task<EmployeeStatus> GetEmployeeStatusAsync(PosContext context, int employeeId)
        {
            EmpLookupDto parameter = new EmpLookupDto(employeeId);
            using (SqlConnection conn = GetConnection())
            {
                return await conn.QueryFirstOrDefaultAsync<EmployeeStatus>(@"
SELECT  
    emp_id AS EmployeeId, 
    actual_clockin_dttime AS ClockInDateTime, 
    clockin_jobcode_id AS ClockInJobCodeId, 
    clockin_profit_center_id AS ClockInProfitCenterId,  
    clockin_term_id AS ClockInTerminalId, 
    default_table_layout_id AS DefaultTableLayoutId 
FROM it_rlt.dbo.Emp_Status 
WHERE emp_id = @employeeId;", parameter);
            }
        }

        /// <summary>
        /// Starts from Emp_Master, so an employee who is not clocked in still returns a row with
        /// null clock fields. The job join uses only the primary job code, and DoCarryTips is 1
        /// when the employee has none. An employee with several primary job code rows gives several
        /// rows, and callers take the first.
        /// </summary>
        private const string SelectEmpStatusJoinEmpMaster = @"
SELECT  
    e.emp_id AS EmployeeId, 
    actual_clockin_dttime AS ClockInDateTime, 
    clockin_jobcode_id AS ClockInJobCodeId, 
    clockin_profit_center_id AS ClockInProfitCenterId, 
    clockin_term_id AS ClockInTerminalId, 
    default_table_layout_id AS DefaultTableLayoutId,
    emp_card_no AS CardNumber, 
    emp_password AS Password, 
    emp_pos_name AS PosName, 
    ISNULL(j.jobcode_carryover_tips_flag, 1) AS DoCarryTips
FROM it_cfg.dbo.Emp_Master e
LEFT JOIN it_rlt.dbo.Emp_Status s WITH (NOLOCK)
    ON e.emp_id = s.emp_id
LEFT JOIN it_cfg.dbo.Emp_Jobcode_Join jj
    ON e.emp_id = jj.emp_id
    AND jj.primary_jobcode_flag = 1 
LEFT JOIN it_cfg.dbo.Jobcode_Master j
    ON jj.jobcode_id = j.jobcode_id";

        /// <summary>
        /// Terminated employees are left out: the termination date must be null or later than the
        /// server's current time.
        /// </summary>
        public async Task<EmployeeStatus> LookupEmployeeStatusAsync(PosContext context, int employeeId, int jobCodeId = 0)
        {
            EmpLookupDto parameter = new EmpLookupDto(employeeId);

            using (SqlConnection conn = GetConnection())
            {
                return await conn.QueryFirstOrDefaultAsync<EmployeeStatus>(
                    SelectEmpStatusJoinEmpMaster + " WHERE e.emp_id = @EmployeeId AND (e.emp_terminate_dt IS NULL OR e.emp_terminate_dt > GETDATE());",
                    parameter);
            }
        }

        public async Task<EmployeeStatus> LookupEmployeeStatusAsync(PosContext context, string cardNumber)
        {
            EmpLookupDto parameter = new EmpLookupDto(cardNumber);

            using (SqlConnection conn = GetConnection())
            {
                return await conn.QueryFirstOrDefaultAsync<EmployeeStatus>(
                    SelectEmpStatusJoinEmpMaster + " WHERE emp_card_no = @CardNumber AND (e.emp_terminate_dt IS NULL OR e.emp_terminate_dt > GETDATE());",
                    parameter);
            }
        }

        /// <summary>
        /// Updates employee card number in database and notifies the server, queuing the notification if the server can't be reached.
        /// </summary>
        /// <param name="context"><see cref="PosContext"/>.</param>
        /// <param name="employeeId">Employee id.</param>
        /// <param name="terminalId">Terminal id.</param>
        /// <param name="cardNumber">Card number.</param>
        /// <returns><see cref="Task"/>.</returns>
        public async Task SetEmployeeCardNumberAsync(PosContext context, int employeeId, int terminalId, string cardNumber)
        {
            // The request is built before any local change, so the same payload bytes can be
            // queued if sending fails.
            LsrTwsRequest lsrRequest = new LsrTwsRequest(LsrRequestType.POST_EMP_CARD);
            lsrRequest.Header.SetStoreAuthCode(context.StoreAuthCode);
            lsrRequest.Header.ClientId = terminalId;
            lsrRequest.Payload = new EMP_CARD_DATA
            {
                emp_id = employeeId,
                term_id = (short)terminalId,
                alpha_card_id = cardNumber
            }.Serialize();

            // if we can't reach the server, we will store this update locally and defer the LSR request
            bool queueLsr;
            // Any exception from sending, including one caused by a missing ConnectManager, only
            // switches to queuing. The local update below runs in both cases.
            try
            {
                await new LsrRequestWebApiClient(ConnectManager.Server, ConnectManager.CredentialA, ConnectManager.CredentialB).SendAsync(lsrRequest);
                queueLsr = false;
            }
            catch (Exception ex)
            {
                queueLsr = true;
                _log.Warn($"Failed to set emp [{employeeId}] card # on server.  Updating locally though potential race condition may persist!", ex);
            }

            // The local update and the optional queue insert share one transaction. If the insert
            // fails, disposing the uncommitted transaction rolls back the card change as well, and
            // the exception reaches the caller.
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    await conn.ExecuteAsync(@"UPDATE it_cfg.dbo.Emp_Master SET emp_card_no = @CardNumber WHERE emp_id = @EmployeeId;", new UpdateEmployeeInfoDto(employeeId, cardNumber), trx);

                    if (queueLsr)
                    {
                        // ExtraId is the employee id here. MoveLssMessageToDeadLetter(int) would
                        // match it as if it were a check number.
                        QueuedLsrRequest queued = new QueuedLsrRequest(
                            terminalId,
                            employeeId,
                            LsrRequestType.POST_EMP_CARD,
                            lsrRequest.Payload);
                        await QueueLsrUpload(queued, conn, trx);
                    }

                    trx.Commit();
                }
            }
        }

        /// <summary>
        /// Updates employee password in database and notifies the server, queuing the notification if the server can't be reached.
        /// </summary>
        /// <param name="context"><see cref="PosContext"/>.</param>
        /// <param name="employeeId">Employee id.</param>
        /// <param name="terminalId">Terminal id.</param>
        /// <param name="password">Password.</param>
        /// <returns><see cref="Task"/>.</returns>
        public async Task SetEmployeePasswordAsync(PosContext context, int employeeId, int terminalId, int password)
        {
            // Same send-or-queue flow as SetEmployeeCardNumberAsync. It sends the password with
            // request type REQ_ACCOUNT_DATA and queues it under that type when sending fails. The
            // terminal id is narrowed to short for the payload.
            LsrTwsRequest lsrRequest = new LsrTwsRequest(LsrRequestType.REQ_ACCOUNT_DATA);
            lsrRequest.Header.SetStoreAuthCode(context.StoreAuthCode);
            lsrRequest.Header.ClientId = terminalId;
            lsrRequest.Payload = new EMP_ACCOUNT_INFO
            {
                emp_id = employeeId,
                term_id = (short)terminalId,
                password = password
            }.Serialize();

            // if we can't reach the server, we will store this update locally and defer the LSR request
            bool queueLsr;
            try
            {
                await new LsrRequestWebApiClient(ConnectManager.Server, ConnectManager.CredentialA, ConnectManager.CredentialB).SendAsync(lsrRequest);
                queueLsr = false;
            }
            catch (Exception ex)
            {
                queueLsr = true;
                _log.Warn($"Failed to set emp [{employeeId}] password on server.  Updating locally though potential race condition may persist!", ex);
            }

            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    // The int constructor of UpdateEmployeeInfoDto fills only Password. CardNumber
                    // stays unset, but this statement does not name it.
                    await conn.ExecuteAsync(@"UPDATE it_cfg.dbo.Emp_Master SET emp_password = @Password WHERE emp_id = @EmployeeId;", new UpdateEmployeeInfoDto(employeeId, password), trx);

                    if (queueLsr)
                    {
                        QueuedLsrRequest queued = new QueuedLsrRequest(
                            terminalId,
                            employeeId,
                            LsrRequestType.REQ_ACCOUNT_DATA,
                            lsrRequest.Payload);
                        await QueueLsrUpload(queued, conn, trx);
                    }

                    trx.Commit();
                }
            }
        }

        public async Task<EmployeeStatus> SetEmployeeTableLayoutAsync(PosContext context, int employeeId, int tableLayoutId)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Returns null when no Emp_Status row was updated, which happens when the employee
                // is not clocked in. The returned object holds only the employee id and layout id,
                // not the clock-in details.
                int count = await conn.ExecuteAsync(@"UPDATE it_rlt.dbo.Emp_Status SET default_table_layout_id = @ScreenId WHERE emp_id = @EmployeeId;", new SetEmployeeTableLayoutDto(employeeId, tableLayoutId));
                return count > 0 ? new EmployeeStatus { EmployeeId = employeeId, DefaultTableLayoutId = tableLayoutId } : null;
            }
        }

        public async Task<List<EmployeeStatus>> GetEmployeeStatusByProfitCenterAsync(int enterpriseId, int storeId, int profitCenterId)
        {
            const string query =
                @"
SELECT  
    s.emp_id AS EmployeeId, 
    actual_clockin_dttime AS ClockInDateTime, 
    clockin_jobcode_id AS ClockInJobCodeId, 
    clockin_profit_center_id AS ClockInProfitCenterId,  
    clockin_term_id AS ClockInTerminalId, 
    default_table_layout_id AS DefaultTableLayoutId,
    emp_card_no AS CardNumber,
    emp_password AS [Password],           
    emp_pos_name AS PosName
FROM it_rlt.dbo.Emp_Status s
LEFT JOIN it_cfg.dbo.Emp_Master e
    ON s.emp_id = e.emp_id ";
            string sqlCommand = query;
            // With a profit center id of 0 or less there is no WHERE clause and every clocked-in
            // employee is listed. Otherwise only employees clocked in at that center are returned.
            if (profitCenterId > 0)
            {
                sqlCommand = query + " WHERE clockin_profit_center_id = @Id;";
            }

            using (SqlConnection conn = GetConnection())
            {
                IEnumerable<EmployeeStatus> result = await conn.QueryAsync<EmployeeStatus>(sqlCommand, new IdNamePair(profitCenterId));
                return result.ToList();
            }
        }

        public async Task<List<EmployeeJobCodeDto>> GetEmployeeJobCodesAsync(PosContext context, int employeeId)
        {
            const string query = @"
SELECT 
emp_id AS EmployeeId, 
e.jobcode_id AS Id, 
manager_flag AS RequiresManager,
j.jobcode_carryover_tips_flag AS DoCarryTips
FROM it_cfg.dbo.Emp_Jobcode_Join e
LEFT JOIN it_cfg.dbo.Jobcode_Master j
    ON e.jobcode_id = j.jobcode_id
WHERE emp_id = @EmployeeId;";

            // Lists all job codes of the employee, not only the primary one, with each code's
            // carry-over flag taken from Jobcode_Master through a LEFT JOIN.
            EmpLookupDto parameter = new EmpLookupDto(employeeId);
            using (SqlConnection conn = GetConnection())
            {
                IEnumerable<EmployeeJobCodeDto> result = await conn.QueryAsync<EmployeeJobCodeDto>(query, parameter);
                return result.ToList();
            }
        }

        #endregion Employee

        #region Tenders

        /// <summary>
        /// Order matters here. The MERGE batch deletes the check's revenue rows before the loop
        /// inserts them again, and the queue row is written last in the same transaction, so an
        /// exception at any point leaves neither the check nor the message. An empty Revenues list
        /// leaves the check with no revenue rows.
        /// </summary>
        public async Task SaveOrderAsync(RecordSaveCheck recordSaveCheck)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    await conn.ExecuteAsync(MergeOpenChecksQuery, recordSaveCheck, trx);

                    foreach (OpenCheckRevenue revenue in recordSaveCheck.Revenues)
                    {
                        await conn.ExecuteAsync(InsertOpenCheckRevenueQuery, revenue, trx);
                    }

                    QueuedLsrRequest queued = new QueuedLsrRequest(recordSaveCheck.TerminalId, recordSaveCheck.CheckNumber, recordSaveCheck.LsrType, recordSaveCheck.LsrTwsRequest.GetPayloadBytes());
                    await QueueLsrUpload(queued, conn, trx);

                    trx.Commit();
                }
            }
        }

        /// <summary>
        /// Removes the open check, applies any employee shift deltas and queues the void message in
        /// one transaction. EmployeeShift may be null, in which case no shift is touched.
        /// </summary>
        public async Task VoidOrderAsync(RecordVoidCheck recordVoidCheck)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    try
                    {
                        await conn.ExecuteAsync(@"DELETE FROM it_rlt.dbo.Open_Checks WHERE check_no = @Id;", new IdNamePair(recordVoidCheck.CheckNumber), trx);
                        if (recordVoidCheck.EmployeeShift != null)
                        {
                            foreach (EmployeeShiftData data in recordVoidCheck.EmployeeShift)
                            {
                                await UpdateEmployeeShiftDataTable(data, conn, trx);
                            }
                        }

                        QueuedLsrRequest queued = new QueuedLsrRequest(recordVoidCheck.TerminalId, recordVoidCheck.CheckNumber, recordVoidCheck.LsrType, recordVoidCheck.LsrTwsRequest.GetPayloadBytes());
                        await QueueLsrUpload(queued, conn, trx);
                        trx.Commit();
                    }
                    catch
                    {
                        // Errors from the rollback itself are swallowed, so the throw below
                        // rethrows the original exception with its stack.
                        try
                        {
                            trx.Rollback();
                        }
                        catch
                        {
                            // ignore rollback failures
                        }

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Moves a check from open to closed and books its shift totals in one transaction. The
        /// first batch removes the open check and its revenue, then deletes every closed row with
        /// the same number before inserting the new one. Only one closed row per number survives
        /// this path.
        /// </summary>
        public async Task SaveTenderCheckAsync(RecordTenderCheckData tenderedCheck)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    await conn.ExecuteAsync(@"
DELETE FROM it_rlt.dbo.Open_Checks WHERE check_no = @CheckNumber;
DELETE FROM it_rlt.dbo.Open_Checks_Revenue WHERE check_no = @CheckNumber;
DELETE FROM it_rlt.dbo.Closed_Checks WHERE check_no = @CheckNumber;
INSERT INTO it_rlt.dbo.Closed_Checks
(check_guid 
,check_no 
,closed_dttime 
,check_status 
,closed_term_id 
,cashier_emp_id 
,check_type_id 
,meal_period_id 
,open_dttime 
,profit_center_id 
,server_emp_ids 
,table_alpha_no 
,table_no 
,check_blob) 
VALUES 
(@CheckGuid
,@CheckNumber 
,@ClosedDateTime     
,@Status
,@ClosedTerminalId
,@CashierId 
,@CheckTypeId
,@MealPeriodId 
,@OpenDateTime 
,@ProfitCenterId 
,@ServerIdsString
,@TableName 
,@TableNumber
,@CheckBytes);", tenderedCheck, trx);

                    // A positive MarkClosedCheckAsRefunded names another check number whose closed
                    // rows are given check_status 4. Zero or less skips this step.
                    if (tenderedCheck.MarkClosedCheckAsRefunded > 0)
                    {
                        await conn.ExecuteAsync(@"UPDATE it_rlt.dbo.Closed_Checks SET check_status = 4 WHERE check_no = @Id;", new IdNamePair(tenderedCheck.MarkClosedCheckAsRefunded), trx);
                    }

                    // Terminal counters are updated once per tender. Each employee shift then gets
                    // its counter deltas plus additive revenue and tender merges. TerminalShift
                    // and EmployeeShift, and each shift's Revenues and Tenders, are iterated
                    // directly and so must not be null.
                    await UpdateTerminalShiftDataTable(tenderedCheck.TerminalShift, conn, trx);
                    foreach (EmployeeShiftData shift in tenderedCheck.EmployeeShift)
                    {
                        await UpdateEmployeeShiftDataTable(shift, conn, trx);

                        foreach (ShiftRevenueData revenue in shift.Revenues)
                        {
                            await conn.ExecuteAsync(MergeEmpShiftRevenueQuery, revenue, trx);
                        }

                        foreach (ShiftTenderData tender in shift.Tenders)
                        {
                            await conn.ExecuteAsync(MergeEmpShiftTenderQuery, tender, trx);
                        }
                    }

                    foreach (ShiftTenderData tender in tenderedCheck.TerminalShift.Tenders)
                    {
                        await conn.ExecuteAsync(MergeTermShiftTenderQuery, tender, trx);
                    }

                    // The queued message records the closing terminal and uses the check number as
                    // its ExtraId.
                    QueuedLsrRequest queued = new QueuedLsrRequest(tenderedCheck.ClosedTerminalId, tenderedCheck.CheckNumber, tenderedCheck.LsrType, tenderedCheck.LsrTwsRequest.GetPayloadBytes());
                    await QueueLsrUpload(queued, conn, trx);

                    trx.Commit();
                }
            }
        }

        #endregion Tenders

        #region Recall

        public async Task<byte[]> RecallReadonlyCheckAsync(int checkNumber, PosContext context)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Reads the stored check blob from open checks only. The result is null when the
                // check is not open.
                return await conn.QueryFirstOrDefaultAsync<byte[]>("SELECT check_blob FROM it_rlt.dbo.Open_Checks WHERE check_no = @checkNumber;", new { checkNumber });
            }
        }

        public async Task<byte[]> RecallReadonlyCheckAsync(Guid orderGuid, int enterpriseId = 0, int storeId = 0)
        {
            using (SqlConnection conn = GetConnection())
            {
                // The same read keyed by guid. It also returns null for closed checks.
                return await conn.QueryFirstOrDefaultAsync<byte[]>("SELECT check_blob FROM it_rlt.dbo.Open_Checks WHERE check_guid = @orderGuid;", new { orderGuid });
            }
        }

        #endregion Recall

        #region Reports

        /// <summary>
        /// Runs two statements in one round trip and reads their results in order through the grid
        /// reader: first the check and cover totals, then revenue per category.
        /// </summary>
        public async Task<ProductivityFlashReportData> GetProductivityFlashReportDataAsync(PosContext context, int profitCenterId)
        {
            // The gross and discount sums include the tax stored with them. The IRS columns repeat
            // those sums only for rows where sales_tippable_flag = 1. A tippable row of 10.00 plus
            // 0.80 tax adds 10.80 to both GrossRevenueAmount and IrsGrossRevenueAmount; a
            // non-tippable one adds only to the first.
            const string query = @"
SELECT
COUNT(*) AS TotalCheckCount
,SUM(ISNULL(num_covers, 0)) AS TotalCoverCount
FROM it_rlt.dbo.Open_Checks WITH (NOLOCK)
WHERE profit_center_id = @profitCenterId;

SELECT
r.rev_cat_id AS Id
,SUM(r.sales_amt_gross + r.tax_amt_incl_sales) AS GrossRevenueAmount
,SUM(r.discount_amt + r.tax_amt_incl_disc) AS DiscountAmount
,SUM(CASE WHEN r.sales_tippable_flag = 1 THEN r.sales_amt_gross + r.tax_amt_incl_sales ELSE 0 END) AS IrsGrossRevenueAmount
,SUM(CASE WHEN r.sales_tippable_flag = 1 THEN r.discount_amt + r.tax_amt_incl_disc ELSE 0 END) AS IrsDiscountAmount
FROM it_rlt.dbo.Open_Checks o WITH (NOLOCK)
JOIN it_rlt.dbo.Open_Checks_Revenue r WITH (NOLOCK)
	ON o.check_no = r.check_no
WHERE profit_center_id = @profitCenterId
GROUP BY r.rev_cat_id;
";
            ProductivityFlashReportFilter parameter = new ProductivityFlashReportFilter(profitCenterId);
            using (SqlConnection conn = GetConnection())
            {
                SqlMapper.GridReader result = await conn.QueryMultipleAsync(query, parameter);
                ProductivityFlashReportData data = result.ReadFirstOrDefault<ProductivityFlashReportData>();
                // An aggregate without GROUP BY returns one row even when there are no checks, so
                // this branch only guards. Returning early leaves the second result unread and
                // Revenues at its default.
                if (data == null)
                {
                    return new ProductivityFlashReportData();
                }

                data.Revenues = result.Read<FlashReportRevenue>().ToList();
                return data;
            }
        }

        /// <summary>
        /// The same report limited by open time. BETWEEN includes both Start and End, so a check
        /// opened exactly at End is counted.
        /// </summary>
        public async Task<ProductivityFlashReportData> GetProductivityFlashReportDataAsync(PosContext context, int profitCenterId, DateTime start, DateTime end)
        {
            const string query = @"
SELECT
COUNT(*) AS TotalCheckCount
,SUM(ISNULL(num_covers, 0)) AS TotalCoverCount
FROM it_rlt.dbo.Open_Checks WITH (NOLOCK)
WHERE profit_center_id = @profitCenterId
    AND open_dttime BETWEEN @Start AND @End;

SELECT
r.rev_cat_id AS Id
,SUM(r.sales_amt_gross + r.tax_amt_incl_sales) AS GrossRevenueAmount
,SUM(r.discount_amt + r.tax_amt_incl_disc) AS DiscountAmount
,SUM(CASE WHEN r.sales_tippable_flag = 1 THEN r.sales_amt_gross + r.tax_amt_incl_sales ELSE 0 END) AS IrsGrossRevenueAmount
,SUM(CASE WHEN r.sales_tippable_flag = 1 THEN r.discount_amt + r.tax_amt_incl_disc ELSE 0 END) AS IrsDiscountAmount
FROM it_rlt.dbo.Open_Checks o WITH (NOLOCK)
JOIN it_rlt.dbo.Open_Checks_Revenue r WITH (NOLOCK)
	ON o.check_no = r.check_no
WHERE profit_center_id = @profitCenterId
    AND open_dttime BETWEEN @Start AND @End
GROUP BY r.rev_cat_id;
";
            ProductivityFlashReportFilter parameter = new ProductivityFlashReportFilter(profitCenterId, start, end);
            using (SqlConnection conn = GetConnection())
            {
                SqlMapper.GridReader result = await conn.QueryMultipleAsync(query, parameter);
                ProductivityFlashReportData data = result.ReadFirstOrDefault<ProductivityFlashReportData>();
                if (data == null)
                {
                    return new ProductivityFlashReportData();
                }

                data.Revenues = result.Read<FlashReportRevenue>().ToList();
                return data;
            }
        }

        public Task<CheckGuidChanges> GetCheckChangesSinceDateTimeAsync(DateTime dateTime, int enterpriseId = 0, int storeId = 0)
        {
            throw new NotImplementedException();
        }

        #endregion Reports

        #region Misc

        public void LockOrderByTerminal(int enterpriseId, int storeId, int terminalId, Guid orderGuid)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Overwrites locked_by_term_id whatever its current value, even when another
                // terminal holds the lock. An unknown guid updates nothing and raises no error.
                conn.Execute("UPDATE it_rlt.dbo.Open_Checks SET locked_by_term_id = @terminalId WHERE check_guid = @orderGuid;", new { terminalId, orderGuid });
            }
        }

        public async Task LockOrderByTerminalAsync(int terminalId, int checkNumber, PosContext context)
        {
            using (SqlConnection conn = GetConnection())
            {
                // The check-number version of the same overwrite.
                await conn.ExecuteAsync("UPDATE it_rlt.dbo.Open_Checks SET locked_by_term_id = @terminalId WHERE check_no = @checkNumber;", new { terminalId, checkNumber });
            }
        }

        public LssStateInfo GetLocalShiftServicesState(string twsUsername)
        {
            throw new NotImplementedException();
        }

        public OpenAndClosedOrderData GetOrderStateData(int enterpriseId, int storeId, DateTime lastModifiedDateTime)
        {
            throw new NotImplementedException();
        }

        public OrderData GetClosedOrder(Guid orderGuid, int enterpriseId, int storeId)
        {
            throw new NotImplementedException();
        }

        public OrderData GetOpenOrder(Guid orderGuid, int enterpriseId, int storeId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// emp_id &gt; 0 hides the placeholder row that SetTeamListAsync writes for a team with no
        /// members. Names are null for employees missing from Emp_Master.
        /// </summary>
        public async Task<List<TeamEmployee>> GetTeamListAsync(PosContext context, int teamId, int profitCenterId)
        {
            const string query =
                @"
SELECT t.emp_id AS Id, e.emp_pos_name AS Name 
FROM it_rlt.dbo.Team_Serving t
LEFT JOIN it_cfg.dbo.Emp_Master e
    ON t.emp_id = e.emp_id
WHERE team_id = @teamId 
    AND profit_center_id = @profitCenterId
    AND t.emp_id > 0;";

            using (SqlConnection conn = GetConnection())
            {
                IEnumerable<TeamEmployee> result = await conn.QueryAsync<TeamEmployee>(query, new { teamId, profitCenterId });
                return result.ToList();
            }
        }

        /// <summary>
        /// Replaces the team by deleting all its rows and then inserting one row per member. These
        /// statements run separately without a transaction, so a failure partway leaves the team
        /// partly written.
        /// </summary>
        public async Task SetTeamListAsync(int enterpriseId, int storeId, List<TeamEmployee> teamMembers, int teamId, int profitCenterId)
        {
            TeamServingDto dto = new TeamServingDto
            {
                team_id = teamId,
                profit_center_id = profitCenterId
            };

            using (SqlConnection conn = GetConnection())
            {
                await conn.ExecuteAsync("DELETE FROM it_rlt.dbo.Team_Serving WHERE team_id = @team_id AND profit_center_id = @profit_center_id;", dto);

                // With no members, one row with emp_id 0 is stored so the team still exists.
                // GetAllTeamsByProfitCenterId reports such a team with zero members.
                if (teamMembers == null || teamMembers.Count == 0)
                {
                    // The INSERT has no column list, so it supplies values by column position:
                    // team_id, profit_center_id, emp_id.
                    await conn.ExecuteAsync("INSERT INTO it_rlt.dbo.Team_Serving VALUES (@team_id, @profit_center_id, @emp_id);", dto);
                    return;
                }

                foreach (TeamEmployee employee in teamMembers)
                {
                    dto.emp_id = employee.Id;
                    dto.pos_name = employee.Name;

                    await conn.ExecuteAsync("INSERT INTO it_rlt.dbo.Team_Serving VALUES (@team_id, @profit_center_id, @emp_id);", dto);
                }
            }
        }

        /// <summary>
        /// Removes every row of the team, including the placeholder, so the team no longer appears
        /// in GetAllTeamsByProfitCenterId.
        /// </summary>
        public async Task DeleteTeamAsync(PosContext context, int teamId, int profitCenterId)
        {
            TeamServingDto dto = new TeamServingDto
            {
                team_id = teamId,
                profit_center_id = profitCenterId
            };

            using (SqlConnection conn = GetConnection())
            {
                await conn.ExecuteAsync(
                    @"
DELETE FROM it_rlt.dbo.Team_Serving
WHERE team_id = @team_id AND profit_center_id = @profit_center_id",
                    dto);
            }
        }

        public async Task<List<Team>> GetAllTeamsByProfitCenterId(PosContext context, int profitCenterId)
        {
            const string query =
                @"
SELECT 
    t.*,
    e.emp_pos_name AS pos_name
FROM it_rlt.dbo.Team_Serving t
LEFT JOIN it_cfg.dbo.Emp_Master e
    ON t.emp_id = e.emp_id
WHERE profit_center_id = @profitCenterId;";
            using (SqlConnection conn = GetConnection())
            {
                IEnumerable<TeamServingDto> result = await conn.QueryAsync<TeamServingDto>(query, new { profitCenterId });

                List<TeamServingDto> list = result.ToList();
                List<Team> teams = new List<Team>();
                // Rows are grouped by team_id, and a group whose only row is the placeholder
                // becomes a team with 0 members. For example, rows (team 1, emp 0), (team 2, emp
                // 5) and (team 2, emp 7) give team 1 with no members and team 2 with employees 5
                // and 7.
                foreach (IGrouping<int, TeamServingDto> byTeamId in list.GroupBy(t => t.team_id))
                {
                    List<TeamEmployee> members = byTeamId.Where(e => e.emp_id > 0)
                        .Select(t => new TeamEmployee { Id = t.emp_id, Name = t.pos_name })
                        .ToList();

                    teams.Add(new Team
                    {
                        Id = (short)byTeamId.Key,
                        ProfitCenterId = (short)profitCenterId,
                        TeamMembersCount = members.Count,
                        TeamMembers = members
                    });
                }

                return teams;
            }
        }

        private class TeamServingDto
        {
            public int team_id { get; set; }

            public int profit_center_id { get; set; }

            public int emp_id { get; set; }

            public string pos_name { get; set; }
        }

        #endregion Misc

        #region Sequence Number

        /// <summary>
        /// Answers from the list read from the ini file, without touching the database. A null list
        /// means no profit center is restricted.
        /// </summary>
        public async Task<bool> IsProfitCenterSequenceNumberRestricted(PosContext context, int profitCenterId)
        {
            if (_retstricedProfitCentersForOrderSeqNums == null)
            {
                return false;
            }

            return await Task.FromResult(_retstricedProfitCentersForOrderSeqNums.Contains(profitCenterId));
        }

        public async Task<int> GetMaximumSequenceNumber(PosContext context)
        {
            // Returns the configured MaxSeqNumber, or 0 when it is unset, invalid or negative at
            // construction.
            return await Task.FromResult(_maximumSequenceNumber);
        }

        /// <summary>
        /// Returns the stored order_number as it is; the caller advances it through
        /// SetCheckOrderSequenceNumber. When the profit center has no row, the scalar is null and
        /// Dapper returns 0.
        /// </summary>
        public async Task<int> GetNextCheckOrderSequenceNumber(PosContext context, int profitCenterId)
        {
            const string query = @"
SELECT order_number
FROM it_rlt.dbo.Profit_Center_Seq_Order_Numbers
WHERE profit_center_id = @ProfitCenterId;";
            using (SqlConnection conn = GetConnection())
            {
                return await conn.ExecuteScalarAsync<int>(query, new ProfitCenterOrderSequenceNumberDto(profitCenterId));
            }
        }

        /// <summary>
        /// Upserts one row per profit center and overwrites the stored number with the value given.
        /// </summary>
        public async Task SetCheckOrderSequenceNumber(PosContext context, int profitCenterId, int orderNumber)
        {
            const string query = @"
MERGE it_rlt.dbo.Profit_Center_Seq_Order_Numbers t

USING (VALUES (
@ProfitCenterId
,@OrderNumber)
) AS s 
(profit_center_id
,order_number)

ON 
	 t.profit_center_id = s.profit_center_id 

WHEN MATCHED
	THEN UPDATE SET		
t.order_number = s.order_number

WHEN NOT MATCHED THEN INSERT (
profit_center_id
,order_number
) 
VALUES (
s.profit_center_id
,s.order_number
);";
            ProfitCenterOrderSequenceNumberDto dto = new ProfitCenterOrderSequenceNumberDto
            {
                ProfitCenterId = profitCenterId,
                OrderNumber = orderNumber
            };

            using (SqlConnection conn = GetConnection())
            {
                await conn.ExecuteAsync(query, dto);
            }
        }

        #endregion Sequence Number

        #region Shift

        /// <summary>
        /// If the terminal has no current shift, the batch creates shift 1 and its data row inside
        /// a transaction, then returns the data row of the current shift. QueryFirst throws when
        /// that data row is missing, for example when Terminal_Shift names a shift that has no
        /// Terminal_Shift_Data row.
        /// </summary>
        public async Task<TerminalShiftIdData> GetOrCreateTerminalShiftIdData(PosContext context, int terminalId, int profitCenterId)
        {
            const string query =
                @"
DECLARE @shiftId INT;
SELECT @shiftId = curr_shift_id FROM it_rlt.dbo.Terminal_Shift WHERE term_id = @terminalId;
IF (@shiftId IS NULL)
BEGIN
    BEGIN TRAN
    SET @shiftId = 1;
	INSERT INTO it_rlt.dbo.Terminal_Shift VALUES (@terminalId, @shiftId);
    INSERT INTO it_rlt.dbo.Terminal_Shift_Data 
        (term_id, shift_id, date_created) 
        VALUES (@terminalId, @shiftId, GETDATE());
    COMMIT TRAN
END

SELECT
term_id AS TerminalId,
shift_id AS ShiftId,
date_first_update AS FirstTransactionTime
FROM it_rlt.dbo.Terminal_Shift_Data WITH (NOLOCK)
WHERE term_id = @terminalId AND shift_id = @shiftId;";
            using (SqlConnection conn = GetConnection())
            {
                // Only terminalId is bound; the shift id is resolved inside the batch.
                return await conn.QueryFirstAsync<TerminalShiftIdData>(query, new { terminalId });
            }
        }

        /// <summary>
        /// Ascending order makes TOP 1 the oldest shift below the current one. Each reset purges
        /// all shifts except the closed one and the new one, so this is normally the shift just
        /// closed: with current 5 and rows 4 and 5, it returns 4. With no older row, the result is
        /// 0.
        /// </summary>
        public async Task<TerminalShiftIdData> GetPreviousTerminalShiftIdData(PosContext context, int terminalId)
        {
            const string query =
                @"
SELECT TOP 1 ISNULL(d.shift_id, 0) 
FROM it_rlt.dbo.Terminal_Shift s  WITH (NOLOCK)
JOIN it_rlt.dbo.Terminal_Shift_Data d WITH (NOLOCK)
	ON s.term_id = d.term_id
WHERE s.term_id = @TerminalId AND d.shift_id < s.curr_shift_id
ORDER BY d.term_id, d.shift_id;";
            TerminalShiftIdData dto = new TerminalShiftIdData(terminalId, 0);
            using (SqlConnection conn = GetConnection())
            {
                dto.ShiftId = await conn.ExecuteScalarAsync<int>(query, dto);
                return dto;
            }
        }

        public async Task<EmployeeShiftIdData> GetOrCreateEmployeeShiftIdData(PosContext context, int employeeId)
        {
            const string query =
                @"
DECLARE @shiftId INT;
SELECT @shiftId = curr_shift_id FROM it_rlt.dbo.Emp_Shift WHERE emp_id = @EmployeeId;
IF (@shiftId IS NULL)
BEGIN
    BEGIN TRAN
    SET @shiftId = 1;
	INSERT INTO it_rlt.dbo.Emp_Shift VALUES (@EmployeeId, @shiftId);   
    INSERT INTO it_rlt.dbo.Emp_Shift_Data 
        (emp_id, shift_id, date_created) 
        VALUES (@EmployeeId, @shiftId, GETDATE());
    COMMIT TRAN
END

SELECT
emp_id AS EmployeeId,
shift_id AS ShiftId,
date_first_update AS FirstTransactionTime
FROM it_rlt.dbo.Emp_Shift_Data WITH (NOLOCK)
WHERE emp_id = @EmployeeId AND shift_id = @shiftId;";

            EmpLookupDto parameter = new EmpLookupDto(employeeId);
            using (SqlConnection conn = GetConnection())
            {
                return await conn.QueryFirstAsync<EmployeeShiftIdData>(query, parameter);
            }
        }

        public async Task<EmployeeShiftIdData> GetPreviousEmployeeShiftIdData(PosContext context, int employeeId)
        {
            const string query =
                @"
SELECT TOP 1 ISNULL(d.shift_id, 0) 
FROM it_rlt.dbo.Emp_Shift s WITH (NOLOCK)
JOIN it_rlt.dbo.Emp_Shift_Data d WITH (NOLOCK)
	ON s.emp_id = d.emp_id
WHERE s.emp_id = @EmployeeId AND d.shift_id < s.curr_shift_id
ORDER BY d.emp_id, d.shift_id;";
            EmployeeShiftIdData dto = new EmployeeShiftIdData(employeeId, 0);
            using (SqlConnection conn = GetConnection())
            {
                dto.ShiftId = await conn.ExecuteScalarAsync<int>(query, dto);
                return dto;
            }
        }

        /// <summary>
        /// Returns the current shift id of every employee with an Emp_Shift row, whether or not
        /// they are clocked in.
        /// </summary>
        public async Task<List<EmployeeShiftIdData>> GetAllEmployeeCurrentShiftIdsAsync(PosContext context)
        {
            const string query = "SELECT emp_id AS EmployeeId, curr_shift_id AS ShiftId FROM it_rlt.dbo.Emp_Shift WITH (NOLOCK);";
            using (SqlConnection conn = GetConnection())
            {
                IEnumerable<EmployeeShiftIdData> result = await conn.QueryAsync<EmployeeShiftIdData>(query);
                return result.ToList();
            }
        }

        /// <summary>
        /// When the employee is unknown, an empty settings object is still returned, so
        /// AutoPayoutTips always reflects the ini flag. CarryOverTipsGrats is 1 when there is no
        /// primary job code.
        /// </summary>
        public async Task<EmployeeShiftReportSettings> FindEmployeeShiftSettings(PosContext context, int employeeId, int profitCenterId)
        {
            const string query =
                @"
SELECT 
e.emp_id
,e.emp_pos_name
,ISNULL(j.jobcode_carryover_tips_flag, 1) AS CarryOverTipsGrats
FROM it_cfg.dbo.Emp_Master e
LEFT JOIN it_cfg.dbo.Emp_Jobcode_Join jj
	ON e.emp_id = jj.emp_id
    AND jj.primary_jobcode_flag = 1
LEFT JOIN it_cfg.dbo.Jobcode_Master j
    ON jj.jobcode_id = j.jobcode_id
WHERE e.emp_id = @Id;";
            using (SqlConnection conn = GetConnection())
            {
                EmployeeShiftReportSettings dto = await conn.QueryFirstOrDefaultAsync<EmployeeShiftReportSettings>(query, new IdNamePair(employeeId));
                if (dto == null)
                {
                    dto = new EmployeeShiftReportSettings();
                }

                dto.AutoPayoutTips = _doAutoTipPayout;
                return dto;
            }
        }

        /// <summary>
        /// Slashes on both sides keep partial ids from matching: id 1 builds '%/1/%', which does
        /// not match '/11/12/'. A check where the employee is both server and team member is
        /// counted once.
        /// </summary>
        public async Task<int> FindOpenCheckCount(PosContext context, int id, bool forTerminal = false)
        {
            using (SqlConnection conn = GetConnection())
            {
                // For employees, a check counts when the employee is its server or when
                // team_emp_ids ("/1/2/") holds the id. For terminals, only the opening terminal is
                // matched.
                return await conn.ExecuteScalarAsync<int>(forTerminal
                        ? "SELECT COUNT(*) FROM it_rlt.dbo.Open_Checks WHERE open_term_id = @id;"
                        : "SELECT COUNT(*) FROM it_rlt.dbo.Open_Checks WHERE server_emp_id = @id OR team_emp_ids LIKE '%/' + CAST(@id AS VARCHAR) + '/%';",
                    new { id });
            }
        }

        public Task SetEmployeeShiftAsync(int enterpriseId, int storeId, EmployeeShiftIdData fromEmployeeShiftData)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns null when the shift row is missing. Otherwise the same connection fills Revenues
        /// and Tenders from their per-shift tables in two further reads. NOLOCK means these reads
        /// can see uncommitted changes.
        /// </summary>
        public async Task<EmployeeShiftData> GetEmployeeShiftDataByShiftIdAsync(PosContext context, EmployeeShiftIdData shiftIdData, bool excludeCollections = false)
        {
            const string query = @"SELECT 
emp_id AS EmployeeId
,shift_id AS ShiftId
,date_created AS DateCreated
,date_first_update AS DateFirstUpdate
,date_last_update AS DateLastUpdate
,date_reset AS DateReset
,declared_tips_amt AS ServerDeclaredCashTipAmount
,discount_amt AS ServerTotalDiscountAmount
,grat_accum_amt AS ServerAccumulatedGratuityAmount
,grat_carried_amt AS ServerCarriedGratuityAmount
,grat_non_pay_amt AS ServerNonPayableGratuityAmount
,grat_paid_amt AS ServerPaidGratuityAmount
,server_num_closed_checks AS ServerClosedCheckCount
,num_covers AS ServerCoverCount
,refund_sales_amt AS ServerTotalRefundSalesAmount
,sales_amt_gross AS ServerTotalGrossSalesAmount
,tax_amt AS ServerTotalTaxAmount
,tip_accum_amt AS ServerAccumulatedTipAmount
,tip_carried_amt AS ServerCarriedTipAmount
,tip_paid_amt AS ServerPaidTipAmount
,tips_transfer_in_amt AS ServerTipsTransferredInAmount
,grat_transfer_in_amt AS ServerGratTransferInAmount
,tips_transfer_in_qty AS ServerTipsTransferInCount
,tips_transfer_out_amt AS ServerTipsTransferredOutAmount
,grat_transfer_out_amt AS ServerGratTransferOutAmount
,tips_transfer_out_qty AS ServerTipsTransferOutCount
,open_check_count AS OpenCheckCount
,server_num_refund_checks AS ServerRefundCount
,num_refund_covers AS ServerRefundCovers
,tip_paid_count AS ServerPaidTipCount
,charged_tip_amt AS ServerChargedTipAmount
,payable_grat_amt AS ServerPayableGratuityAmount
,payable_srvc_chrg_amt AS ServerPayableServiceChargeAmount
,total_grat_amt AS ServerTotalGratuityAmount
,total_srvc_chrg_amt AS ServerTotalServiceChargeAmount
,total_round_amt AS ServerTotalRoundAmount
,num_void_checks AS ServerVoidCheckCount
,void_check_amt AS ServerVoidCheckAmount
,num_void_items AS ServerVoidItemCount
,void_item_amt AS ServerVoidItemAmount
,num_return_items AS ServerReturnItemCount
,return_item_amt AS ServerReturnItemAmount
,num_loans AS CashierLoanCount
,loan_amt AS CashierLoanAmount
,withdrawal_amt AS CashierWithdrawalAmount
,num_withdrawals AS CashierWithdrawalCount
,cash_drop_amt AS CashierCashDropAmount
,cashier_num_closed_checks AS CashierClosedCount
,cashier_num_refund_checks AS CashierRefundCount
,cashier_refund_check_amt AS CashierRefundAmount
,num_no_sales AS CashierNoSaleCount
,paid_out_count AS CashierPaidOutCount
,paid_out_amt AS CashierPaidOutAmount
FROM it_rlt.dbo.Emp_Shift_Data WITH (NOLOCK)
WHERE emp_id = @EmployeeId AND shift_id = @ShiftId;";
            using (SqlConnection conn = GetConnection())
            {
                EmployeeShiftData data = await conn.QueryFirstOrDefaultAsync<EmployeeShiftData>(query, shiftIdData);
                if (data == null)
                {
                    return null;
                }

                data.Revenues = (await conn.QueryAsync<ShiftRevenueData>(
                    @"SELECT 
emp_id AS EmployeeId
,shift_id AS ShiftId
,rev_cat_id AS Id
,sales_amt_gross AS GrossSalesAmount
,discount_amt AS DiscountAmount
,irs_sales_amt_gross AS IrsGrossSalesAmount
,irs_discount_amt AS IrsDiscountAmount
FROM it_rlt.dbo.Emp_Shift_Revenue WITH (NOLOCK)
WHERE emp_id = @EmployeeId AND shift_id = @ShiftId;",
                    shiftIdData)).ToList();

                data.Tenders = (await conn.QueryAsync<ShiftTenderData>(
                    @"SELECT 
emp_id AS EmpOrTermId
,shift_id AS ShiftId
,tender_id AS Id
,num_tendered_checks AS TenderCheckCount
,tender_qty AS Quantity
,tender_amt AS Amount
,received_curr_amt AS ReceivedAmount
,breakage_amt AS BreakageAmount
,change_amt AS ChangeAmount
,tip_amt AS TipAmount
FROM it_rlt.dbo.Emp_Shift_Tenders WITH (NOLOCK)
WHERE emp_id = @EmployeeId AND shift_id = @ShiftId;",
                    shiftIdData)).ToList();

                return data;
            }
        }

        public async Task<List<ShiftListData>> GetShiftResetListAsync(PosContext context)
        {
            // Builds one row per employee from four UNIONed subqueries, each putting its sum in
            // its own column and 0 in the others; the outer GROUP BY adds them. Server columns sum
            // gross minus discount, either over all shift rows or, for the reset column, over
            // shifts below curr_shift_id; cashier columns do the same with tender amounts. UNION
            // drops rows identical in every column. Status is 2 only when the Status values add up
            // to exactly 2, otherwise 1.
            const string query = @"
SELECT 
r.EmployeeId
,CASE WHEN SUM(r.[Status]) = 2 THEN 2 ELSE 1 END AS [Status]
,SUM(r.ServerNetSales) AS ServerNetSales
,SUM(r.ServerResetNetSales) AS ServerResetNetSales
,SUM(r.CashierTenders) AS CashierTenders
,SUM(r.CashierResetTenders) AS CashierResetTenders
FROM (

-- server
SELECT
s.emp_id AS EmployeeId,
0 AS [Status],
SUM(ISNULL(sales_amt_gross, 0) - ISNULL(discount_amt, 0)) AS ServerNetSales,
0 AS ServerResetNetSales,
0 AS CashierTenders,
0 AS CashierResetTenders
FROM it_rlt.dbo.Emp_Shift_Data s WITH (NOLOCK)
GROUP BY s.emp_id

UNION

-- server previous
SELECT
s.emp_id AS EmployeeId,
2 AS [Status], -- 1 active, 2 reset
0 AS ServerNetSales,
SUM(ISNULL(sales_amt_gross, 0) - ISNULL(discount_amt, 0)) AS ServerResetNetSales,
0 AS CashierTenders,
0 AS CashierResetTenders
FROM it_rlt.dbo.Emp_Shift s WITH (NOLOCK)
JOIN it_rlt.dbo.Emp_Shift_Data sd WITH (NOLOCK)
	ON s.emp_id = sd.emp_id
	AND s.curr_shift_id > sd.shift_id
GROUP BY s.emp_id

UNION

-- cashier 
SELECT
s.emp_id AS EmployeeId,
0 AS [Status],
0 AS ServerNetSales,
0 AS ServerResetNetSales,
SUM(ISNULL(t.tender_amt, 0)) AS CashierTenders,
0 AS CashierResetTenders
FROM it_rlt.dbo.Emp_Shift s WITH (NOLOCK)
LEFT JOIN it_rlt.dbo.Emp_Shift_Tenders t WITH (NOLOCK)
	ON s.emp_id = t.emp_id
GROUP BY s.emp_id

UNION

-- cashier previous
SELECT
s.emp_id AS EmployeeId,
2 AS [Status], -- 1 active, 2 reset
0 AS ServerNetSales,
0 AS ServerResetNetSales,
0 AS CashierTenders,
SUM(ISNULL(t.tender_amt, 0)) AS CashierResetTenders
FROM it_rlt.dbo.Emp_Shift s WITH (NOLOCK)
LEFT JOIN it_rlt.dbo.Emp_Shift_Tenders t WITH (NOLOCK)
	ON s.emp_id = t.emp_id
	AND s.curr_shift_id > t.shift_id
GROUP BY s.emp_id

) r
GROUP BY r.EmployeeId;
";
            using (SqlConnection conn = GetConnection())
            {
                IEnumerable<ShiftListData> result = await conn.QueryAsync<ShiftListData>(query);
                return result.ToList();
            }
        }

        /// <summary>
        /// Returns null when the terminal shift row is missing. Otherwise it fills Tenders from
        /// Terminal_Shift_Tender with the same terminal and shift key.
        /// </summary>
        public async Task<TerminalShiftData> GetTerminalShiftDataByShiftIdAsync(PosContext context, TerminalShiftIdData shiftIdData)
        {
            const string query = @"
SELECT 
term_id AS TerminalId, 
shift_id AS ShiftId, 
date_created AS DateCreated,
date_first_update AS DateFirstUpdate,
date_last_update AS DateLastUpdate,
date_reset AS DateReset,
open_check_count AS OpenCheckCount,
num_no_sales AS NoSaleCount, 
num_loans AS LoanCount, 
loan_amt AS LoanAmount, 
num_withdrawals AS WithdrawalCount, 
withdrawal_amt AS WithdrawalAmount, 
cash_drop_amt AS CashDropAmount, 
num_closed_checks AS ClosedCount, 
num_refund_checks AS RefundCount, 
refund_check_amt AS RefundAmount, 
paid_out_count AS PaidOutCount, 
paid_out_amt AS PaidOutAmount
FROM it_rlt.dbo.Terminal_Shift_Data WITH (NOLOCK)
WHERE term_id = @TerminalId AND shift_id = @ShiftId;";
            using (SqlConnection conn = GetConnection())
            {
                TerminalShiftData data = await conn.QueryFirstOrDefaultAsync<TerminalShiftData>(query, shiftIdData);
                if (data == null)
                {
                    return null;
                }

                data.Tenders = (await conn.QueryAsync<ShiftTenderData>(
                    @"SELECT 
term_id AS EmpOrTermId
,tender_id AS Id
,num_tendered_checks AS TenderCheckCount
,tender_qty AS Quantity
,tender_amt AS Amount
,received_curr_amt AS ReceivedAmount
,breakage_amt AS BreakageAmount
,change_amt AS ChangeAmount
,tip_amt AS TipAmount
FROM it_rlt.dbo.Terminal_Shift_Tender WITH (NOLOCK)
WHERE term_id = @TerminalId AND shift_id = @ShiftId;
",
                    shiftIdData)).ToList();

                return data;
            }
        }

        public Task GenerateShiftResetAsync(int enterpriseId, int storeId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The MERGE keeps one status row per employee. A repeat clock-in overwrites the time, job
        /// code, profit center and terminal but keeps the stored default table layout; a first
        /// clock-in starts the layout at 0. The queue row is written in the same transaction.
        /// </summary>
        public async Task SaveEmployeeClockInAsync(PosContext context, RecordClockIn clockIn)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    await conn.ExecuteAsync(@"
MERGE it_rlt.dbo.Emp_Status t

USING (VALUES (
@EmployeeId, 
@DateTime, 
@JobCodeId, 
@ProfitCenterId, 
@TerminalId
)) AS s 
    (emp_id, 
	actual_clockin_dttime, 
	clockin_jobcode_id, 
	clockin_profit_center_id, 
	clockin_term_id)

ON 
	 t.emp_id = s.emp_id 

WHEN MATCHED
	THEN UPDATE SET		
t.actual_clockin_dttime		= s.actual_clockin_dttime		
,t.clockin_jobcode_id 		= s.clockin_jobcode_id 
,t.clockin_profit_center_id = s.clockin_profit_center_id 
,t.clockin_term_id 			= s.clockin_term_id 

WHEN NOT MATCHED THEN INSERT (
	emp_id
	,actual_clockin_dttime		
	,clockin_jobcode_id 				
	,clockin_profit_center_id 
	,clockin_term_id 				
    ,default_table_layout_id
) 
VALUES (
	s.emp_id
	,s.actual_clockin_dttime		
	,s.clockin_jobcode_id 			
	,s.clockin_profit_center_id 		
	,s.clockin_term_id 			
    ,0
);
",
                        clockIn,
                        trx);

                    QueuedLsrRequest queued = new QueuedLsrRequest(clockIn.TerminalId, clockIn.EmployeeId, clockIn.LsrType, clockIn.LsrTwsRequest.GetPayloadBytes());
                    await QueueLsrUpload(queued, conn, trx);

                    trx.Commit();
                }
            }
        }

        public async Task SaveEmployeeClockOutAsync(PosContext context, RecordClockOut clockOut)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    // Deleting the status row ends the clock-in. Status reads then return null,
                    // and SetEmployeeTableLayoutAsync updates nothing. The saved table layout goes
                    // with the row and starts again at 0 on the next clock-in.
                    await conn.ExecuteAsync(@"DELETE FROM it_rlt.dbo.Emp_Status WHERE emp_id = @EmployeeId;", new { clockOut.EmployeeId }, trx);

                    QueuedLsrRequest queued = new QueuedLsrRequest(clockOut.TerminalId, clockOut.EmployeeId, clockOut.LsrType, clockOut.LsrTwsRequest.GetPayloadBytes());
                    await QueueLsrUpload(queued, conn, trx);

                    trx.Commit();
                }
            }
        }

        public Task SaveTransactionBinaryData(LsrRequestType lsrRequestType, byte[] data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Applies the cashier and terminal counter deltas and queues the message as one unit. The
        /// cashier's employee id becomes the ExtraId.
        /// </summary>
        public async Task SaveNoSaleAsync(PosContext context, RecordNoSale noSale)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    try
                    {
                        await UpdateEmployeeShiftDataTable(noSale.CashierShift, conn, trx);
                        await UpdateTerminalShiftDataTable(noSale.TerminalShift, conn, trx);

                        QueuedLsrRequest queued = new QueuedLsrRequest(noSale.TerminalId, noSale.CashierShift.EmployeeId, noSale.LsrType, noSale.LsrTwsRequest.GetPayloadBytes());
                        await QueueLsrUpload(queued, conn, trx);

                        trx.Commit();
                    }
                    catch
                    {
                        try
                        {
                            trx.Rollback();
                        }
                        catch
                        {
                            // ignore rollback failures
                        }

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same three steps as SaveNoSaleAsync, applying whatever deltas the cashier and terminal
        /// shift objects carry for the cash log.
        /// </summary>
        public async Task SaveLogCashAsync(PosContext context, RecordLogCash logCash)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    try
                    {
                        await UpdateEmployeeShiftDataTable(logCash.CashierShift, conn, trx);
                        await UpdateTerminalShiftDataTable(logCash.TerminalShift, conn, trx);

                        QueuedLsrRequest queued = new QueuedLsrRequest(logCash.TerminalId, logCash.CashierShift.EmployeeId, logCash.LsrType, logCash.LsrTwsRequest.GetPayloadBytes());
                        await QueueLsrUpload(queued, conn, trx);

                        trx.Commit();
                    }
                    catch
                    {
                        try
                        {
                            trx.Rollback();
                        }
                        catch
                        {
                            // ignore rollback failures
                        }

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Updates each affected employee shift, then the terminal shift. The cashier id, not one
        /// of the listed employees, becomes the ExtraId.
        /// </summary>
        public async Task SaveTipPayoutAsync(PosContext context, RecordTipPayout tipPayout)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (EmployeeShiftData shift in tipPayout.EmployeeShifts)
                        {
                            await UpdateEmployeeShiftDataTable(shift, conn, trx);
                        }

                        await UpdateTerminalShiftDataTable(tipPayout.TerminalShift, conn, trx);

                        QueuedLsrRequest queued = new QueuedLsrRequest(tipPayout.TerminalId, tipPayout.CashierId, tipPayout.LsrType, tipPayout.LsrTwsRequest.GetPayloadBytes());
                        await QueueLsrUpload(queued, conn, trx);

                        trx.Commit();
                    }
                    catch
                    {
                        try
                        {
                            trx.Rollback();
                        }
                        catch
                        {
                            // ignore rollback failures
                        }

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the giver's deltas and then each receiver's. The terminal shift is not touched,
        /// and the giver's employee id is the ExtraId.
        /// </summary>
        public async Task SaveTipTransferAsync(PosContext context, RecordTipTransfer tipTransfer)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Open();
                using (SqlTransaction trx = conn.BeginTransaction())
                {
                    try
                    {
                        await UpdateEmployeeShiftDataTable(tipTransfer.FromEmployeeShift, conn, trx);
                        foreach (EmployeeShiftData shift in tipTransfer.Transfers)
                        {
                            await UpdateEmployeeShiftDataTable(shift, conn, trx);
                        }

                        QueuedLsrRequest queued = new QueuedLsrRequest(tipTransfer.TerminalId, tipTransfer.FromEmployeeShift.EmployeeId, tipTransfer.LsrType, tipTransfer.LsrTwsRequest.GetPayloadBytes());
                        await QueueLsrUpload(queued, conn, trx);

                        trx.Commit();
                    }
                    catch
                    {
                        try
                        {
                            trx.Rollback();
                        }
                        catch
                        {
                            // ignore rollback failures
                        }

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Closes one employee shift and opens the next in one transaction. The steps are: queue
        /// any auto tip payout message, add final deltas to the closing shift, point Emp_Shift at
        /// the next id and create its data row, apply NextShiftData, purge older shifts, and queue
        /// the reset message. Example: closing 4, next 5, stored rows 3 and 4; the purge finds 3
        /// and deletes up to 3, leaving 4 and 5.
        /// </summary>
        public async Task PersistEmployeeShiftResetAsync(PosContext context, RecordEmployeeShiftReset recordShiftReset)
        {
            // Declared outside the using block so the catch can reach it. It stays null if the
            // failure happens before BeginTransaction, and ?. then skips the rollback.
            SqlTransaction trx = null;
            try
            {
                using (SqlConnection conn = GetConnection())
                {
                    conn.Open();
                    trx = conn.BeginTransaction();

                    if (recordShiftReset.RecordAutoTipPayout != null)
                    {
                        QueuedLsrRequest autoTipPayoutQueued = new QueuedLsrRequest(recordShiftReset.TerminalId, recordShiftReset.ShiftData.EmployeeId, recordShiftReset.RecordAutoTipPayout.LsrType, recordShiftReset.RecordAutoTipPayout.LsrTwsRequest.GetPayloadBytes());
                        await QueueLsrUpload(autoTipPayoutQueued, conn, trx);
                    }

                    if (recordShiftReset.CurrentShiftUpdates != null)
                    {
                        await UpdateEmployeeShiftDataTable(recordShiftReset.CurrentShiftUpdates, conn, trx);
                    }

                    EmployeeShiftIdData shiftIdTemp = new EmployeeShiftIdData(recordShiftReset.NextShiftData.EmployeeId, 0);
                    shiftIdTemp.ShiftId = recordShiftReset.NextShiftData.ShiftId;
                    // The MERGE moves curr_shift_id forward or creates the employee's Emp_Shift
                    // row. The new data row starts with only date_created set, so the next
                    // UpdateEmployeeShiftDataTable call adds NextShiftData's values onto NULLs
                    // counted as 0.
                    await conn.ExecuteAsync(
                        @"
MERGE it_rlt.dbo.Emp_Shift t

USING (VALUES 
(@EmployeeId 
,@ShiftId)
) AS s 
(
emp_id 
,shift_id
)

ON 
	 t.emp_id = s.emp_id 

WHEN MATCHED
	THEN UPDATE SET		
t.curr_shift_id = s.shift_id

WHEN NOT MATCHED THEN INSERT (
emp_id 
,curr_shift_id
) 
VALUES (
emp_id 
,s.shift_id
);

INSERT INTO it_rlt.dbo.Emp_Shift_Data (emp_id, shift_id, date_created) 
VALUES (@EmployeeId, @ShiftId, GETDATE());
",
                        shiftIdTemp,
                        trx);
                    await UpdateEmployeeShiftDataTable(recordShiftReset.NextShiftData, conn, trx);

                    shiftIdTemp.ShiftId = recordShiftReset.ShiftData.ShiftId;
                    // TOP 1 has no ORDER BY, so when several older shifts exist any one of them
                    // may be chosen, and only shifts up to that id are purged. After the previous
                    // reset, usually just one older shift remains.
                    int purgeShiftId = await conn.ExecuteScalarAsync<int>(
                        "SELECT TOP 1 shift_id FROM it_rlt.dbo.Emp_Shift_Data WHERE emp_id = @EmployeeId AND shift_id < @ShiftId;",
                        shiftIdTemp,
                        trx);

                    // 0 means there is no shift older than the closing one, for example at the
                    // first reset, and nothing is purged.
                    if (purgeShiftId != 0)
                    {
                        shiftIdTemp.ShiftId = purgeShiftId;
                        // Deletes data, revenue and tender rows together, so no revenue or tender
                        // rows remain for a purged shift.
                        await conn.ExecuteAsync(@"
DELETE FROM it_rlt.dbo.Emp_Shift_Data WHERE emp_id = @EmployeeId AND shift_id <= @ShiftId;
DELETE FROM it_rlt.dbo.Emp_Shift_Revenue WHERE emp_id = @EmployeeId AND shift_id <= @ShiftId;
DELETE FROM it_rlt.dbo.Emp_Shift_Tenders WHERE emp_id = @EmployeeId AND shift_id <= @ShiftId;
",
                            shiftIdTemp,
                            trx);
                    }

                    QueuedLsrRequest queued = new QueuedLsrRequest(recordShiftReset.TerminalId, recordShiftReset.ShiftData.EmployeeId, recordShiftReset.LsrType, recordShiftReset.LsrTwsRequest.GetPayloadBytes());
                    await QueueLsrUpload(queued, conn, trx);

                    trx.Commit();
                }
            }
            catch
            {
                try
                {
                    trx?.Rollback();
                }
                catch
                {
                    // ignore rollback failures
                }

                throw;
            }
        }

        /// <summary>
        /// Terminal version of the employee reset, in the same order but without an auto tip
        /// payout. The new shift row receives no starting deltas, and the queued message uses 0 as
        /// its ExtraId.
        /// </summary>
        public async Task PersistTerminalShiftResetAsync(PosContext context, RecordTerminalShiftReset recordShiftReset)
        {
            SqlTransaction trx = null;
            try
            {
                using (SqlConnection conn = GetConnection())
                {
                    conn.Open();
                    trx = conn.BeginTransaction();

                    if (recordShiftReset.CurrentShiftUpdates != null)
                    {
                        await UpdateTerminalShiftDataTable(recordShiftReset.CurrentShiftUpdates, conn, trx);
                    }

                    TerminalShiftIdData shiftIdTemp = new TerminalShiftIdData(recordShiftReset.NextShiftIdData.TerminalId, 0);
                    shiftIdTemp.ShiftId = recordShiftReset.NextShiftIdData.ShiftId;
                    await conn.ExecuteAsync(
                        @"
MERGE it_rlt.dbo.Terminal_Shift t

USING (VALUES 
(@TerminalId 
,@ShiftId)
) AS s 
(
term_id 
,shift_id
)

ON 
	 t.term_id = s.term_id 

WHEN MATCHED
	THEN UPDATE SET		
t.curr_shift_id = s.shift_id

WHEN NOT MATCHED THEN INSERT (
term_id 
,curr_shift_id
) 
VALUES (
term_id 
,s.shift_id
);

INSERT INTO it_rlt.dbo.Terminal_Shift_Data (term_id, shift_id, date_created) 
VALUES (@TerminalId, @ShiftId, GETDATE());
",
                        shiftIdTemp,
                        trx);

                    shiftIdTemp.ShiftId = recordShiftReset.ShiftData.ShiftId;
                    int purgeShiftId = await conn.ExecuteScalarAsync<int>(
                        "SELECT TOP 1 shift_id FROM it_rlt.dbo.Terminal_Shift_Data WHERE term_id = @TerminalId AND shift_id < @ShiftId;",
                        shiftIdTemp,
                        trx);

                    if (purgeShiftId != 0)
                    {
                        shiftIdTemp.ShiftId = purgeShiftId;
                        await conn.ExecuteAsync(
                            @"
DELETE FROM it_rlt.dbo.Terminal_Shift_Data WHERE term_id = @TerminalId AND shift_id <= @ShiftId;
DELETE FROM it_rlt.dbo.Terminal_Shift_Tender WHERE term_id = @TerminalId AND shift_id <= @ShiftId;
",
                            shiftIdTemp,
                            trx);
                    }

                    QueuedLsrRequest queued = new QueuedLsrRequest(recordShiftReset.TerminalId, 0, recordShiftReset.LsrType, recordShiftReset.LsrTwsRequest.GetPayloadBytes());
                    await QueueLsrUpload(queued, conn, trx);

                    trx.Commit();
                }
            }
            catch
            {
                try
                {
                    trx?.Rollback();
                }
                catch
                {
                    // ignore rollback failures
                }

                throw;
            }
        }

        public void WriteExceptionTlog(ExceptionTlogData data)
        {
            using (SqlConnection conn = GetConnection())
            {
                // A synchronous insert outside any transaction, separate from the upload queue.
                conn.Execute(@"
INSERT INTO it_rlt.dbo.Exception_Tlog
(term_id, lsr_id, created_datedt, [data])
VALUES
(@TerminalId, @LsrType, @Created, @Data);",
                    data);
            }
        }

        public async Task DeleteOpenCheckAsync(PosContext context, int checkNumber)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Both deletes run in one batch but without a transaction, so each commits on its
                // own.
                await conn.ExecuteAsync(@"
DELETE FROM it_rlt.dbo.Open_Checks WHERE check_no = @Id;
DELETE FROM it_rlt.dbo.Open_Checks_Revenue WHERE check_no = @Id;",
                    new IdNamePair(checkNumber));
            }
        }

        public int GetQueuedItemCount()
        {
            using (SqlConnection conn = GetConnection())
            {
                // Counts pending messages only. GetLssQueueCounts also counts dead letters.
                return conn.ExecuteScalar<int>("SELECT COUNT(*) FROM it_rlt.dbo.Upload_Queue;");
            }
        }

        public QueuedLsrRequest GetQueuedItem()
        {
            using (SqlConnection conn = GetConnection())
            {
                // Returns the oldest message by id, or null when the queue is empty. The row stays
                // queued until RemoveFromQueued deletes it, so a caller that stops between sending
                // and removing will send it again.
                return conn.QueryFirstOrDefault<QueuedLsrRequest>(
                                @"
SELECT TOP 1
id AS Id,
term_id AS TerminalId,
extra_id AS ExtraId,
lsr_id AS LsrType,
[data] AS [Data]
FROM it_rlt.dbo.Upload_Queue
ORDER BY id ASC;");
            }
        }

        public void RemoveFromQueued(long id)
        {
            using (SqlConnection conn = GetConnection())
            {
                // The QueuedLsrRequest serves only to carry @Id.
                conn.Execute(@"DELETE FROM it_rlt.dbo.Upload_Queue WHERE id = @Id;", new QueuedLsrRequest { Id = id });
            }
        }

        public bool OpenCheckExistsByGuid(Guid id)
        {
            throw new NotImplementedException();
        }

        public bool ClosedCheckExistsByGuid(Guid id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Takes the caller's connection and transaction so the queued message commits or rolls
        /// back with the data change it describes. It opens and commits nothing itself, so the
        /// connection must already be open and the transaction must belong to it.
        /// </summary>
        public async Task QueueLsrUpload(QueuedLsrRequest message, SqlConnection connection, SqlTransaction transaction)
        {
            await connection.ExecuteAsync(MergeUploadQueueQuery, message, transaction);
        }

        public void PurgeCloseChecksByDate(DateTime dateTime)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Deletes checks closed strictly before the given time. Open checks are not
                // affected.
                conn.Execute(@"DELETE FROM it_rlt.dbo.Closed_Checks WHERE closed_dttime < @dateTime;", new { dateTime });
            }
        }

        public byte[] FindOpenCheck(int checkNumber)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Synchronous form of RecallReadonlyCheckAsync by number; returns null when the
                // check is not open.
                return conn.QueryFirstOrDefault<byte[]>("SELECT check_blob FROM it_rlt.dbo.Open_Checks WHERE check_no = @checkNumber;", new { checkNumber });
            }
        }

        public byte[] FindClosedCheck(int checkNumber)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Returns the blob of the latest closed row by closed_dttime, or null when the
                // check was never closed.
                return conn.QueryFirstOrDefault<byte[]>("SELECT TOP 1 check_blob FROM it_rlt.dbo.Closed_Checks WHERE check_no = @checkNumber ORDER BY closed_dttime DESC;", new { checkNumber });
            }
        }

        public void PurgeOpenChecksByCheckNumber(int checkNumber)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Revenue rows are deleted first, then the check, in one batch without a
                // transaction.
                conn.Execute(
                    @"
DELETE FROM it_rlt.dbo.Open_Checks_Revenue WHERE check_no = @Id;
DELETE FROM it_rlt.dbo.Open_Checks WHERE check_no = @Id;
",
                    new IdNamePair(checkNumber));
            }
        }

        public void PurgeOpenChecksByProfitCenter(int profitCenterId)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Revenue rows are found through a join on Open_Checks, so they must be deleted
                // before their checks. In the reverse order the join would match nothing and the
                // revenue rows would remain.
                conn.Execute(@"
DELETE r
FROM it_rlt.dbo.Open_Checks o
JOIN it_rlt.dbo.Open_Checks_Revenue r
    ON o.check_no = r.check_no
WHERE o.profit_center_id = @Id;
DELETE FROM it_rlt.dbo.Open_Checks WHERE profit_center_id = @Id;
",
                    new IdNamePair(profitCenterId));
            }
        }

        public void PurgeClosedChecksByProfitCenter(int profitCenterId)
        {
            using (SqlConnection conn = GetConnection())
            {
                conn.Execute(@"DELETE FROM it_rlt.dbo.Closed_Checks WHERE profit_center_id = @Id;", new IdNamePair(profitCenterId));
            }
        }

        public void PurgeEmployeeShiftClockData(int employeeId)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Removes everything kept for one employee: clock status and every shift with its
                // revenue and tenders, deleting the child rows before the Emp_Shift row.
                // Afterwards GetOrCreateEmployeeShiftIdData starts again at shift 1.
                conn.Execute(
                    @"
DELETE FROM it_rlt.dbo.Emp_Status WHERE emp_id = @Id;
DELETE FROM it_rlt.dbo.Emp_Shift_Tenders WHERE emp_id = @Id;
DELETE FROM it_rlt.dbo.Emp_Shift_Revenue WHERE emp_id = @Id;
DELETE FROM it_rlt.dbo.Emp_Shift_Data WHERE emp_id = @Id;
DELETE FROM it_rlt.dbo.Emp_Shift WHERE emp_id = @Id;
",
                    new IdNamePair(employeeId));
            }
        }

        public void PurgeTerminalShiftData(int terminalId)
        {
            using (SqlConnection conn = GetConnection())
            {
                // Terminal version; afterwards GetOrCreateTerminalShiftIdData starts again at
                // shift 1.
                conn.Execute(
                    @"
DELETE FROM it_rlt.dbo.Terminal_Shift_Tender WHERE term_id = @Id;
DELETE FROM it_rlt.dbo.Terminal_Shift_Data WHERE term_id = @Id;
DELETE FROM it_rlt.dbo.Terminal_Shift WHERE term_id = @Id;
",
                    new IdNamePair(terminalId));
            }
        }

        /// <summary>
        /// Item1 is the pending count and Item2 the dead-letter count. Because of NOLOCK, the
        /// counts can include moves that have not been committed.
        /// </summary>
        public Tuple<int, int> GetLssQueueCounts()
        {
            int pendingCount;
            int deadLetterCount;
            using (SqlConnection conn = GetConnection())
            {
                pendingCount = conn.ExecuteScalar<int>("SELECT COUNT(*) FROM it_rlt.dbo.Upload_Queue WITH (NOLOCK);");
                deadLetterCount = conn.ExecuteScalar<int>("SELECT COUNT(*) FROM it_rlt.dbo.Upload_Dead_Letter_Queue WITH (NOLOCK);");
            }

            return Tuple.Create(pendingCount, deadLetterCount);
        }

        /// <summary>
        /// Moves one pending message to the dead-letter table and returns its id, or 0 when the
        /// queue is empty. The id is read before the transaction starts, and TOP 1 has no ORDER BY,
        /// so the message chosen need not be the oldest.
        /// </summary>
        public long MoveLssMessageToDeadLetter()
        {
            SqlTransaction trx = null;
            try
            {
                using (SqlConnection conn = GetConnection())
                {
                    conn.Open();

                    long queuedId = conn.ExecuteScalar<long>("SELECT TOP 1 id FROM it_rlt.dbo.Upload_Queue;");
                    if (queuedId == 0)
                    {
                        return 0;
                    }

                    trx = conn.BeginTransaction();
                    QueuedItemId dto = new QueuedItemId { Id = queuedId };
                    // SELECT * copies every column in table order, so both queue tables need the
                    // same column layout. The row keeps its id, which lets
                    // MoveLssDeadLetterMessageToActive restore it under that id.
                    conn.Execute("INSERT INTO it_rlt.dbo.Upload_Dead_Letter_Queue SELECT * FROM it_rlt.dbo.Upload_Queue WHERE id = @Id;", dto, trx);
                    conn.Execute("DELETE FROM it_rlt.dbo.Upload_Queue WHERE id = @Id;", dto, trx);
                    trx.Commit();

                    return queuedId;
                }
            }
            catch
            {
                try
                {
                    trx?.Rollback();
                }
                catch
                {
                    // ignore rollback failures
                }

                throw;
            }
        }

        /// <summary>
        /// IDENTITY_INSERT is a session setting, so it must run on the same connection as the
        /// inserts that follow, and SQL Server allows it ON for only one table per session at a
        /// time. This call runs outside any transaction.
        /// </summary>
        private void SetIdentityInsertOn(SqlConnection conn, string table)
        {
            conn.Execute($"SET IDENTITY_INSERT {table} ON");
        }

        /// <summary>
        /// After a failure the transaction is still open, and a command outside it would throw and
        /// hide the first error, so the statement joins it; after a commit it runs on its own.
        /// </summary>
        private void SetIdentityInsertOff(SqlConnection conn, string table, SqlTransaction trx)
        {
            conn.Execute($"SET IDENTITY_INSERT {table} OFF", transaction: trx?.Connection != null ? trx : null);
        }

        /// <summary>
        /// Restores one dead letter under its original id, so it returns to its old place in
        /// GetQueuedItem's id order. Returns that id, or 0 when there are no dead letters. The
        /// finally block turns IDENTITY_INSERT off whether the move succeeds or fails.
        /// </summary>
        public long MoveLssDeadLetterMessageToActive()
        {
            SqlTransaction trx = null;
            try
            {
                using (SqlConnection conn = GetConnection())
                {
                    conn.Open();

                    long deadLetterId = conn.ExecuteScalar<long>("SELECT TOP 1 id FROM it_rlt.dbo.Upload_Dead_Letter_Queue;");
                    if (deadLetterId == 0)
                    {
                        return 0;
                    }

                    // Set before BeginTransaction. While IDENTITY_INSERT is on, the insert must
                    // list its columns explicitly, including id.
                    SetIdentityInsertOn(conn, UploadQueueTableName);
                    try
                    {
                        trx = conn.BeginTransaction();
                        QueuedItemId dto = new QueuedItemId { Id = deadLetterId };
                        conn.Execute(
                            @"
INSERT INTO it_rlt.dbo.Upload_Queue (id, term_id, extra_id, lsr_id, [data])
SELECT id, term_id, extra_id, lsr_id, [data] FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @Id;
",
                            dto,
                            trx);

                        conn.Execute("DELETE FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @Id;", dto, trx);
                        trx.Commit();

                        return deadLetterId;
                    }
                    finally
                    {
                        SetIdentityInsertOff(conn, UploadQueueTableName, trx);
                    }
                }
            }
            catch
            {
                try
                {
                    trx?.Rollback();
                }
                catch
                {
                    // ignore rollback failures
                }

                throw;
            }
        }

        /// <summary>
        /// Moves every pending message whose ExtraId equals checkNumber. ExtraId holds whatever
        /// second value the queuing method passed: the check number for saves, voids and tenders,
        /// an employee id for clock and cash events, and 0 for terminal resets. An employee id
        /// equal to checkNumber therefore matches too. Returns the number of ids found.
        /// </summary>
        public int MoveLssMessageToDeadLetter(int checkNumber)
        {
            SqlTransaction trx = null;
            try
            {
                using (SqlConnection conn = GetConnection())
                {
                    conn.Open();

                    // buffered: true reads all ids into memory before the transaction begins,
                    // freeing the connection for the commands that follow.
                    List<QueuedItemId> ids = conn.Query<QueuedItemId>(
                        "SELECT id AS Id FROM it_rlt.dbo.Upload_Queue WHERE extra_id = @checkNumber;",
                        new { checkNumber },
                        buffered: true).ToList();

                    if (ids.Count == 0)
                    {
                        return 0;
                    }

                    trx = conn.BeginTransaction();
                    foreach (QueuedItemId id in ids)
                    {
                        conn.Execute(
                            "INSERT INTO it_rlt.dbo.Upload_Dead_Letter_Queue SELECT * FROM it_rlt.dbo.Upload_Queue WHERE id = @Id;",
                            id,
                            trx);

                        conn.Execute("DELETE FROM it_rlt.dbo.Upload_Queue WHERE id = @Id;", id, trx);
                    }

                    trx.Commit();

                    return ids.Count;
                }
            }
            catch
            {
                try
                {
                    trx?.Rollback();
                }
                catch
                {
                    // ignore rollback failures
                }

                throw;
            }
        }

        /// <summary>
        /// Dead-letter version: restores messages by ExtraId under their original ids and returns
        /// the number of ids found, or 0 when there are none.
        /// </summary>
        public int MoveLssDeadMessageByCheckNumberToActive(int checkNumber)
        {
            SqlTransaction trx = null;
            try
            {
                using (SqlConnection conn = GetConnection())
                {
                    conn.Open();

                    List<QueuedItemId> ids = conn.Query<QueuedItemId>(
                        "SELECT id AS Id FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE extra_id = @checkNumber;",
                        new { checkNumber },
                        buffered: true).ToList();

                    if (ids.Count == 0)
                    {
                        return 0;
                    }

                    SetIdentityInsertOn(conn, UploadQueueTableName);
                    try
                    {
                        trx = conn.BeginTransaction();
                        foreach (QueuedItemId id in ids)
                        {
                            conn.Execute(
                                @"
INSERT INTO it_rlt.dbo.Upload_Queue (id, term_id, extra_id, lsr_id, [data])
SELECT id, term_id, extra_id, lsr_id, [data] FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @Id;",
                                id,
                                trx);

                            conn.Execute("DELETE FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @Id;", id, trx);
                        }

                        trx.Commit();

                        return ids.Count;
                    }
                    finally
                    {
                        SetIdentityInsertOff(conn, UploadQueueTableName, trx);
                    }
                }
            }
            catch
            {
                try
                {
                    trx?.Rollback();
                }
                catch
                {
                    // ignore rollback failures
                }

                throw;
            }
        }

        public int MoveLssDeadMessageByIdToActive(int id)
        {
            SqlTransaction trx = null;
            var filter = new { id = id };
            try
            {
                using (SqlConnection conn = GetConnection())
                {
                    conn.Open();
                    
                    List<QueuedItemId> ids = conn.Query<QueuedItemId>("SELECT id AS Id FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @id;", filter, buffered: true).ToList();
                    if (ids.Count == 0)
                    {
                        return 0;
                    }

                    SetIdentityInsertOn(conn, UploadQueueTableName);
                    try
                    {
                        trx = conn.BeginTransaction();
                        conn.Execute(
                            @"
INSERT INTO it_rlt.dbo.Upload_Queue (id, term_id, extra_id, lsr_id, [data]) 
SELECT id, term_id, extra_id, lsr_id, [data] FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @id;",
                            filter,
                            trx);

                        conn.Execute("DELETE FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @id;", filter, trx);
                        trx.Commit();

                        return ids.Count;
                    }
                    finally
                    {
                        SetIdentityInsertOff(conn, UploadQueueTableName, trx);
                    }
                }
            }
            catch
            {
                try
                {
                    trx?.Rollback();
                }
                catch
                {
                    // ignore rollback failures
                }

                throw;
            }
        }

        /// <summary>
        /// Restores every dead letter in one transaction, so any failure rolls all of them back.
        /// Returns how many ids were listed.
        /// </summary>
        public int MoveLssDeadMessagesToActive()
        {
            SqlTransaction trx = null;
            try
            {
                using (SqlConnection conn = GetConnection())
                {
                    conn.Open();

                    var ids = conn.Query<QueuedItemId>("SELECT id AS Id FROM it_rlt.dbo.Upload_Dead_Letter_Queue;", buffered: true).ToList();
                    if (ids.Count == 0)
                    {
                        return 0;
                    }

                    SetIdentityInsertOn(conn, UploadQueueTableName);
                    try
                    {
                        trx = conn.BeginTransaction();
                        foreach (QueuedItemId id in ids)
                        {
                            conn.Execute(
                                @"
INSERT INTO it_rlt.dbo.Upload_Queue (id, term_id, extra_id, lsr_id, [data]) 
SELECT id, term_id, extra_id, lsr_id, [data] FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @Id;",
                                id,
                                trx);

                            conn.Execute("DELETE FROM it_rlt.dbo.Upload_Dead_Letter_Queue WHERE id = @Id;", id, trx);
                        }

                        trx.Commit();
                        return ids.Count;
                    }
                    finally
                    {
                        SetIdentityInsertOff(conn, UploadQueueTableName, trx);
                    }
                }
            }
            catch
            {
                try
                {
                    trx?.Rollback();
                }
                catch
                {
                    // ignore rollback failures
                }

                throw;
            }
        }

        /// <summary>
        /// Applies the counter deltas, then overwrites each of the three date columns only when the
        /// data has a value for it; dates are replaced, not added. One dto is reused, with Date
        /// changed before each statement.
        /// </summary>
        private async Task UpdateEmployeeShiftDataTable(EmployeeShiftData data, SqlConnection conn, SqlTransaction trx)
        {
            await conn.ExecuteAsync(UpdateEmpShiftDataQuery, data, trx);

            ShiftDateValueUpdateDto shiftDateUpdateDto = new ShiftDateValueUpdateDto { Id = data.EmployeeId, ShiftId = data.ShiftId };
            if (data.DateFirstUpdate.HasValue)
            {
                shiftDateUpdateDto.Date = data.DateFirstUpdate.Value;
                await conn.ExecuteAsync("UPDATE it_rlt.dbo.Emp_Shift_Data SET date_first_update = @Date WHERE emp_id = @Id AND shift_id = @ShiftId;", shiftDateUpdateDto, trx);
            }

            if (data.DateLastUpdate.HasValue)
            {
                shiftDateUpdateDto.Date = data.DateLastUpdate.Value;
                await conn.ExecuteAsync("UPDATE it_rlt.dbo.Emp_Shift_Data SET date_last_update = @Date WHERE emp_id = @Id AND shift_id = @ShiftId;", shiftDateUpdateDto, trx);
            }

            if (data.DateReset.HasValue)
            {
                shiftDateUpdateDto.Date = data.DateReset.Value;
                await conn.ExecuteAsync("UPDATE it_rlt.dbo.Emp_Shift_Data SET date_reset = @Date WHERE emp_id = @Id AND shift_id = @ShiftId;", shiftDateUpdateDto, trx);
            }
        }

        /// <summary>
        /// Terminal version with the same rule: counters are added, and the first, last and reset
        /// dates are replaced only when present.
        /// </summary>
        private async Task UpdateTerminalShiftDataTable(TerminalShiftData data, SqlConnection conn, SqlTransaction trx)
        {
            await conn.ExecuteAsync(UpdateTermShiftDataQuery, data, trx);

            ShiftDateValueUpdateDto shiftDateUpdateDto = new ShiftDateValueUpdateDto { Id = data.TerminalId, ShiftId = data.ShiftId };
            if (data.DateFirstUpdate.HasValue)
            {
                shiftDateUpdateDto.Date = data.DateFirstUpdate.Value;
                await conn.ExecuteAsync("UPDATE it_rlt.dbo.Terminal_Shift_Data SET date_first_update = @Date WHERE term_id = @Id AND shift_id = @ShiftId;", shiftDateUpdateDto, trx);
            }

            if (data.DateLastUpdate.HasValue)
            {
                shiftDateUpdateDto.Date = data.DateLastUpdate.Value;
                await conn.ExecuteAsync("UPDATE it_rlt.dbo.Terminal_Shift_Data SET date_last_update = @Date WHERE term_id = @Id AND shift_id = @ShiftId;", shiftDateUpdateDto, trx);
            }

            if (data.DateReset.HasValue)
            {
                shiftDateUpdateDto.Date = data.DateReset.Value;
                await conn.ExecuteAsync("UPDATE it_rlt.dbo.Terminal_Shift_Data SET date_reset = @Date WHERE term_id = @Id AND shift_id = @ShiftId;", shiftDateUpdateDto, trx);
            }
        }

        #endregion Shift

        #region Initialization and Logging

        /// <summary>
        /// Once it has succeeded, later calls return true at once. It reads the sequence settings
        /// again after the constructor. MaxSeqNumber is stored as read, with no lower bound, and a
        /// missing SeqRestrictPCList leaves the constructor's list in place. An exception outside
        /// the inner parse is logged and returns false, so a later call tries again.
        /// </summary>
        public bool Initialize()
        {
            if (_isInitialized)
            {
                return true;
            }

            try
            {
                TalroNexIniFileParser iniFileParser = new TalroNexIniFileParser();
                int maximumSequenceNumber = 0;
                string maxSeqNumberValue = iniFileParser.GetValue("Kitchen Video", "MaxSeqNumber", "0");
                if (!int.TryParse(maxSeqNumberValue, out maximumSequenceNumber))
                {
                    _log.Warn($"Failed to parse maximum order sequence number [{maxSeqNumberValue}]");
                }

                _maximumSequenceNumber = maximumSequenceNumber;
                _log.Info($"Maximum order sequence number [{maximumSequenceNumber}].");

                string restrictedProfitCenterList = iniFileParser.GetValue("Kitchen Video", "SeqRestrictPCList");
                try
                {
                    if (!string.IsNullOrEmpty(restrictedProfitCenterList))
                    {
                        string[] profitCenters = restrictedProfitCenterList.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (profitCenters.Length > 0)
                        {
                            _retstricedProfitCentersForOrderSeqNums = new List<int>(profitCenters.Length);
                            foreach (string profitCenter in profitCenters)
                            {
                                int id;
                                if (int.TryParse(profitCenter, out id))
                                {
                                    _retstricedProfitCentersForOrderSeqNums.Add(id);
                                }
                            }

                            _log.Info($"Profit centers restricted for order sequence numbers: {string.Join(", ", _retstricedProfitCentersForOrderSeqNums)}");
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error($"Failed to parse restricted profit centers [{restrictedProfitCenterList}] for order sequence numbers.", ex);
                    _retstricedProfitCentersForOrderSeqNums = null;
                }

                _isInitialized = true;
            }
            catch (Exception ex)
            {
                _log.Error("Failed to initialize repository.", ex);
            }

            return _isInitialized;
        }

        public bool ResetTlog()
        {
            // Nothing to reset; always reports success.
            return true;
        }

        public Task<bool> IsProfitCenterInGroup(PosContext context, int profitCenterId, int profitCenterGroupId)
        {
            // Treats every profit center as belonging to every group.
            return Task.FromResult(true);
        }

        public Task<List<GaAccountLookup>> FindGaAccountsByName(PosContext context, string search, byte searchType, bool exactMatch)
        {
            // No GA account data is stored here. Each GA lookup returns null, and the balance
            // update returns zero.
            return Task.FromResult<List<GaAccountLookup>>(null);
        }

        public Task<GaAccountLookup> FindGaAccountsByNumber(PosContext context, string accountNumber)
        {
            return Task.FromResult<GaAccountLookup>(null);
        }

        public Task<GaAccountLookup> FindGaAccountsByIdAndAuthType(PosContext context, int id, byte authType)
        {
            return Task.FromResult<GaAccountLookup>(null);
        }

        public Task<decimal> UpdateGaAccountBalances(PosContext context, int id, byte authType, decimal authAmount, decimal chargedAmount, bool isTenderCapture)
        {
            return Task.FromResult(decimal.Zero);
        }

        public bool WriteGaLog(PosContext context, GaLogDataDto data)
        {
            // The log writers write nothing and report success.
            return true;
        }

        public bool WriteSkuLog(PosContext context, string data)
        {
            return true;
        }

        public bool WritePmsLog(PosContext context, PMS_LOG_DATA2 data, uint postingFileIndex)
        {
            return true;
        }

        #endregion Initialization and Logging

        /// <summary>
        /// Creates a new connection on each call, without opening it. Dapper opens a closed
        /// connection for a single command and closes it afterwards, so simple methods never call
        /// Open, while methods that begin a transaction open it first. The string uses Windows
        /// authentication, and every query names its database explicitly.
        /// </summary>
        public static SqlConnection GetConnection()
        {
            return new SqlConnection("Server=localhost\\igclientdb;Database=it_rlt;Trusted_Connection=True;");
        }

        /// <summary>
        /// Each constructor fills only the field its statement names, and Dapper binds just the
        /// parameters that appear in the SQL.
        /// </summary>
        private class UpdateEmployeeInfoDto
        {
            public UpdateEmployeeInfoDto(int employeeId, int password)
            {
                EmployeeId = employeeId;
                Password = password;
            }

            public UpdateEmployeeInfoDto(int employeeId, string cardNumber)
            {
                EmployeeId = employeeId;
                // DbString declares the card number as a Unicode string parameter of length 50.
                CardNumber = new DbString(cardNumber, 50);
            }

            public int EmployeeId { get; set; }

            public DbString CardNumber { get; set; }

            public int Password { get; set; }
        }

        private class SetEmployeeTableLayoutDto
        {
            public SetEmployeeTableLayoutDto(int employeeId, int screenId)
            {
                EmployeeId = employeeId;
                ScreenId = screenId;
            }

            public int EmployeeId { get; set; }

            public int ScreenId { get; }
        }

        private class QueuedItemId
        {
            public long Id { get; set; }
        }

        /// <summary>
        /// Shared by the employee and terminal date updates; Id is the employee id or the terminal
        /// id, matching the table being updated.
        /// </summary>
        private class ShiftDateValueUpdateDto
        {
            public int Id { get; set; }

            public int ShiftId { get; set; }

            public DateTime Date { get; set; }
        }
    }
}
