/*
 * Numeric event codes for event-journal logging, grouped loosely under comment headings. Every
 * member has an explicit value on a uint base, so declaration order carries no meaning, and adding
 * or moving a member never renumbers the others. Values are not kept in ascending order, and one
 * family's codes can sit in different numeric blocks. A caller therefore cannot test group
 * membership by number range alone, and a new code needs a search of the whole enum for a free
 * value. Two members are aliases of existing codes.
 */
namespace DalveRio.Pos.Utilities.EjLogging
{
    // ReSharper disable InconsistentNaming
    public enum EjEventType : uint
    {
        /// <summary>
        /// These 2000s codes are not the whole block: 2050, 2051, 2303 to 2320 and 2500 are
        /// declared further down.
        /// </summary>
        RPT_REQUEST = 2000,
        SHIFT_REPORT = 2010,
        SHIFT_RESET = 2020,
        TIP_PAYOUT = 2100,

        // To Table
        TRANSFER_SERVER = 2302,
        /// <summary>
        /// REOPEN_CHECK 3007 and ADJUST_CHECK 3008, declared much later, continue the 3000 to 3006
        /// run started here.
        /// </summary>
        NEW_CHECK = 3000,
        REFUND_NEW = 3005,
        REFUND_OLD = 3006,

        // Combine Check
        CHECK_COMBINE_VOID = 3101,
        CHECK_COMBINE_ADD = 3102,
        RECALL_CHECK = 3500,
        SAVE_CHECK = 3501,
        SAVE_CHECK_SYSTEM = 3503,
        CHECK_LOCK_BROKEN = 3504,
        TENDER_CHECK = 3700,
        TENDER_TIP = 3750,
        TENDER_CHANGE = 3751,
        TENDER_BREAKAGE = 3752,

        // Void Check
        VOID_CHECK = 3900,
        /// <summary>
        /// 3900 and 3902 are here, while 3901 is declared further up as VOID_CHECK_FAIL.
        /// </summary>
        VOID_CHECK_SYSTEM = 3902,
        /// <summary>
        /// 3989 through 3999 run in sequence, skipping 3997.
        /// </summary>
        VOID_PAYMENT = 3989,
        VOID_PREAUTH = 3990,
        MITEM_ADD = 3991,
        PRICED_MOD_ADD = 3992,
        MITEM_VOID = 3993,
        PRICED_MOD_VOID = 3994,
        DISCOUNT_ADD = 3995,
        CANCEL_CURRENT_PASS = 3996,
        CANCEL_PASS_AUTO_SIGNOFF = 3998,
        CANCEL_PASS = 3999,
        CDLOG_ON = 4030,
        CDLOG_OFF = 4040,
        /// <summary>
        /// Sign-on and sign-off codes fill 5008 to 5021. NO_SALE 5101 is declared between 5020 and
        /// 5021, so the order here does not follow the value.
        /// </summary>
        AUTO_SIGNON_FAILURE = 5008,
        EMP_SIGNOFF = 5010,
        EMP_SIGNON = 5011,
        EMP_MANAGER = 5013,
        EMP_SIGNON_FAILURE = 5014,
        AUTO_SIGNON_UPDATED = 5020,

        //No Sale
        NO_SALE = 5101,

        // Employee Override Event
        EMP_OVERRIDE = 5021,

        // 86'ed items
        ITEM_86 = 1130,
        /// <summary>
        /// As in several pairs here (SKU log success and fail, training mode on and off), the
        /// second code is the first plus one.
        /// </summary>
        ITEM_UN_86 = 1131,

        // SKU report changes
        SKU_LOG_WRITE_SUCCESS = 1140,
        SKU_LOG_WRITE_FAIL = 1141,
        EDIT_TEAM = 2500,
        /// <summary>
        /// The CORe_ names keep their mixed case. The disable comment above the enum turns off the
        /// naming inspection for every member, which is what lets these underscore and lowercase
        /// names pass.
        /// </summary>
        CORe_REQUEST = 1900,
        CORe_TIMEOUT = 1901,
        CORe_RESPONSE = 1902,
        /// <summary>
        /// Save-related codes are spread across 3020, 3501 to 3503, 3980 to 3983, 16022 and 100075
        /// to 100079.
        /// </summary>
        SAVE_CHECK_SUCCESS = 3020,
        SAVE_CHECK_FAIL = 3021,
        CREATE_SPLIT_CHECK = 3030,
        SPLIT_ALL_ITEMS_ORIG_CHK = 3035,
        SPLIT_ALL_ITEMS_NEW_CHK = 3036,
        COMBINE_CHECKS = 3040,
        DRINK_CHIT_PRINTED = 3050,
        RECALL_CLOSED_CHECK = 3510,
        TENDER_CHECK_2_TLOG = 3800,
        TENDER_2_TLOG_FAIL = 3801,
        TENDER_BAD_CHECK = 3802,
        TENDER_CHECK_FAIL = 3803,
        TENDER_INTERACTIVE = 3810,
        TENDER_REVERSAL_FAIL = 3820,
        PAYMENT_VOID_SUCCESS = 3821,
        PAYMENT_VOID_FAILURE = 3822,
        IGT_COMP_POSTING_TIMEOUT = 3830,
        PAY_AT_TABLE_AUTH_CREATED = 3840,
        PAY_AT_TABLE_QUERY_FAILURE = 3841,
        VOID_CHECK_FAIL = 3901,
        /// <summary>
        /// FSL codes take one consecutive number per outcome from 4100 to 4108.
        /// </summary>
        FSL_SALE_FAILURE = 4100,
        FSL_VOID_FAILURE = 4101,
        FSL_RELOAD_FAILURE = 4102,
        FSL_SALE_ADDED_TO_OFFLINE = 4103,
        FSL_VOID_ADDED_TO_OFFLINE = 4104,
        FSL_SALE_OFFLINE_SUCCESS = 4105,
        FSL_VOID_OFFLINE_SUCCESS = 4106,
        FSL_SALE_OFFLINE_FAILURE = 4107,
        FSL_VOID_OFFLINE_FAILURE = 4108,

        //CDT Logging
        PELRETO_CC_AUTH_APPROVED = 4200,
        /// <summary>
        /// In 4200 to 4250 the tens pick the operation and the units the outcome. For example, sale
        /// is 4240 approved, 4241 declined and 4245 limited approval, with 4250 its void; auth
        /// follows with 4200, 4201 and 4205.
        /// </summary>
        PELRETO_CC_AUTH_DECLINED = 4201,
        PELRETO_CC_AUTH_LIMITED_APPROVAL = 4205,
        PELRETO_CC_AUTH_INCREASE_APPROVED = 4210,
        PELRETO_CC_AUTH_INCREASE_DECLINED = 4211,
        PELRETO_CC_AUTH_VOID_APPROVED = 4220,
        PELRETO_CC_CREDIT_APPROVED = 4230,
        PELRETO_CC_SALE_APPROVED = 4240,
        PELRETO_CC_SALE_DECLINED = 4241,
        PELRETO_CC_SALE_LIMITED_APPROVAL = 4245,
        PELRETO_CC_SALE_VOID_APPROVED = 4250,

        //Labor Management Event
        SERVER_NUM_INPUT = 5012,
        /// <summary>
        /// Each failure code is its clock code plus one: 5040 and 5041, then 5044 and 5045.
        /// </summary>
        CLOCK_IN = 5040,
        CLOCK_IN_FAIL = 5041,
        CLOCK_OUT = 5044,
        CLOCK_OUT_FAIL = 5045,

        /// <summary>
        /// This is the largest value in the enum. At 602091 it exceeds the 16-bit maximum of 65535,
        /// so it survives only in 32-bit or wider integers, as the uint base allows.
        /// </summary>
        EMPLOYEE_CLOCK_DATA_ADJUSTED = 602091,

        /// <summary>
        /// By value, 5144 follows the 5140 to 5143 accrual and redemption codes declared much
        /// further down.
        /// </summary>
        RETROACTIVE_LOYALTY_ACCRUAL_SUCCESS = 5144,

        //Cash Auditing Event
        LOAN_REQUEST = 5103,
        /// <summary>
        /// Loan and withdrawal each use three consecutive numbers, in the order request, success,
        /// failure: 5103 to 5105, then 5106 to 5108.
        /// </summary>
        LOAN_SUCCESS = 5104,
        LOAN_FAILURE = 5105,
        WITHDRAWAL_REQUEST = 5106,
        WITHDRAWAL_SUCCESS = 5107,
        WITHDRAWAL_FAILURE = 5108,
        TEST_MSR = 5180,

        // Credit Card Logging
        CREDIT_CARD = 6000,
        CC_LOG_WRITE_SUCCESS = 6001,
        CC_LOG_WRITE_FAIL = 6002,

        // Gift Card Logging
        GA_LOG_WRITE_SUCCESS = 6500,
        GA_LOG_WRITE_FAIL = 6501,
        /// <summary>
        /// The CC_ codes from 6010 continue the 6000 block after the 6500 gift codes, with no
        /// member at 6013, 6015, 6018 or 6019.
        /// </summary>
        CC_REQUEST = 6010,
        CC_DENY = 6011,
        CC_CANCEL = 6012,
        CC_APPROVED = 6014,
        CC_SETTLED = 6016,
        CC_SETTLE_ERR = 6017,
        CC_AUTH_TIMEOUT = 6020,
        CC_SETTLEMENT_TIMEOUT = 6021,
        CC_VOID_INVOICE_TIMEOUT = 6022,
        CC_TRICKLE_SETTLE_TIMEOUT = 6023,

        // Credit Card FILE OPEN FAIL
        CC_CPT_FILE_OPEN_FAIL = 6024,
        CC_CARD_NOT_IN_CPT_FILE = 6025,
        CC_CARD_FOUND_IN_CPT_FILE = 6026,
        CC_CPT_FILE_INVALID_DATA = 6027,
        CC_CANCELED_BY_USER = 6028,
        CC_OFFLINE_NO_AUTH = 6030,

        //---------------------Events Tipping------------------
        RECEIVED_TIPS = 7120,
        RECEIVED_TIPS_FAILED = 7121,
        PAID_TIPS = 7122,
        PAID_TIPS_FAILED = 7123,
        TIPTRAN_PAYER = 7150,
        TIPTRAN_PAYEE = 7151,
        TLOG_NEW = 7504,

        //------------------------------------------------------

        //---------------------Gift Card Events------------------
        GA_AUTHORIZATION = 7600,
        /// <summary>
        /// 7608 is declared before 7601. The set 7600 to 7609 is still consecutive by value.
        /// </summary>
        GA_ACNT_NAME_LOOKUP = 7608,
        GA_HOST_CAPTURE = 7601,
        GA_TENDER_CAPTURE = 7602,
        GA_LIMIT_EXCEEDED = 7603,
        GA_INACTIVE_ACCOUNT = 7604,
        GA_NO_SUCH_ACNT = 7605,
        GA_NO_SUCH_ACNT_TYPE = 7606,
        GA_INVALID_PROFIT_CNTR = 7607,
        GA_ERROR = 7609,

        //-------------------------Gen Auth Logging-------------------------
        START_INTERFACE_BLOCK_RCVD = 8000,
        STOP_INTERFACE_BLOCK_RCVD = 8001,
        GEN_AUTH_UPDATE_ADD = 8002,
        GEN_AUTH_UPDATE_DEL = 8003,
        GEN_AUTH_RESET_DB = 8004,
        BUSINESS_DAY_RESET_LAUNCHED = 8005,
        BUSINESS_DAY_RESET_LAUNCH_FAIL = 8006,
        RESET_TENDER_COUNT_FILE = 8007,
        BUSINESS_DAY_RESET_DISABLED = 8008,

        //-------------------------Fidelio Logging-------------------------
        IRV_REQUEST_SUCCESS = 8020,
        IRV_REQUEST_FAIL = 8021,
        PMSI_REQUEST_SUCCESS = 8022,
        PMSI_REQUEST_FAIL = 8023,
        PMSI_INTERACTIVE_CC_REQ = 8024,
        PMSI_INTERACTIVE_CC_REQ_FAIL = 8025,
        PMSI_INTERACTIVE_CC_REQ_OFFLINE = 8026,
        PMSI_POSTING_REQUEST = 8027,
        PMSI_POSTING_SUCCESS = 8028,
        PMSI_POSTING_FAILURE = 8029,
        TENDER_POST_NO_ACK = 8305,
        HOST_CAPTURE_POSTING_SUCCESSFUL = 8306,
        GUEST_IRV_REQUEST_SUCCESS = 8307,
        GUEST_IRV_REQUEST_FAIL = 8308,
        /// <summary>
        /// Declared after 8305 to 8308, these two values continue the 8020 to 8029 run by number.
        /// </summary>
        FISCAL_POSTING_SUCCESS = 8030,
        FISCAL_POSTING_FAILURE = 8031,

        //-------------------------PMS Server Logging-------------------------
        UPDATE_DB_ROOM_OCCUPIED = 8500,
        /// <summary>
        /// 8500 to 8519 has no member at 8508, 8509 or 8513. The lookup codes 8520 to 8522,
        /// declared later, extend this numbering.
        /// </summary>
        UPDATE_DB_ROOM_VACANT = 8501,
        ROOM_OFF_MARKET = 8502,
        PMS_BAD_TERMINAL_REQUEST_TYPE = 8503,
        ROOM_RECORD_WRITE_FAILED = 8504,
        TENDER_POSTED = 8505,
        CANNOT_DELETE_PMSLOG = 8506,
        CANNOT_CREATE_NEW_PMSLOG = 8507,
        UPDATE_DB_WRITE_FAIL = 8510,
        UPDATE_DB_READ_FAIL = 8511,
        UPDATE_DB_DELETE_FAIL = 8512,
        FOLIO_CHANGED = 8514,
        FOLIO_DELETED = 8515,
        CREW_ADDED = 8516,
        CREW_DELETED = 8517,
        FOLIO_RESET_RECEIVED = 8518,
        ROOM_RESET_RECEIVED = 8519,

        //-------------------------PMS LOG Logging-------------------------
        PMS_LOG_WRITE_FAIL = 8600,
        PMS_LOG_WRITE_SUCCESS = 8601,
        PMS_LOG_SETTLE_FAIL = 8602,
        PMS_LOG_SETTLE_SUCCESS = 8603,
        /// <summary>
        /// These two aliases share 8601 and 8600 with the members above. Parsing either name gives
        /// the same value, ToString of that value may return either name, and a switch cannot list
        /// both names as case labels, since that would be a duplicate case.
        /// </summary>
        LsrTender = PMS_LOG_WRITE_SUCCESS,
        LsrPmsPostError = PMS_LOG_WRITE_FAIL,

        //-------------------------PMS ROUTE Logging-------------------------
        PMS_RECORD_ROUTE_SUCCESS = 8604,
        /// <summary>
        /// Route codes continue from 8604 directly after the 8600 to 8603 log codes.
        /// </summary>
        PMS_RECORD_ROUTE_FAIL = 8605,
        PMS_ROUTED_BACKED_UP = 8606,
        PMS_BAD_HOST_REPLY = 8607,
        PMS_NO_POLL_ENQ = 8608,
        PMS_NO_POLL_CAN = 8609,
        PMS_SIMULTANEOUS_ENQ = 8610,
        PMS_TENDER_NAKED = 8611,

        //-------------------------Kitchen Printer Logging-------------------------
        CONFIG_UTILITY_STARTUP = 9050,
        /// <summary>
        /// KP codes run 9070 to 9076, skipping 9073 and 9074.
        /// </summary>
        KP_RELOAD_CONFIG = 9070,
        KP_ERROR = 9071,
        KP_PRINTING = 9072,
        KP_SWITCH_PRI_ALT = 9075,
        KP_CONFIG = 9076,

        /// <summary>
        /// The 100000 range holds program, file and directory codes. NO_AUTHORITY 100008, declared
        /// under user messages, fills the gap before SERVMON_EVENT 100009. Incident and save or
        /// close check component codes sit at 100073 to 100084.
        /// </summary>
        PROG_START = 100000,
        PROG_STOP = 100001,
        TERMREPT_START = 100002,
        TERMREPT_COMPLETE = 100003,
        PROG_INFO = 100004,
        PROG_WARNING = 100005,
        PROG_ERROR = 100006,
        PROG_FATAL = 100007,
        SERVMON_EVENT = 100009,
        TERM_CONNECT = 100012,
        NO_PERMISSION = 100013,
        FILE_READ_ERR = 100050,
        FILE_DELETE_ERR = 100051,
        FILE_SIZE_ERR = 100052,
        FILE_DATE_ERR = 100053,
        DIR_CREATE_ERR = 100060,
        DIR_RENAME_ERR = 100061,
        /// <summary>
        /// 1000 to 1002 are among the lowest values; only FILE_DOWNLOAD 404 is lower.
        /// </summary>
        IPL = 1000,
        GO_OFFLINE = 1001,
        GO_ONLINE = 1002,
        TERM_X_REPORT = 2050,
        TERM_Z_RESET = 2051,
        TRANSFER_TABLE = 2303,
        TRANSFER_PROFIT_CENTER = 2304,
        CLEAR_CHECK = 2305,
        CHANGE_PROFIT_CENTER = 2320,
        REOPEN_CHECK = 3007,
        ADJUST_CHECK = 3008,
        GA_CREDIT = 3650,
        POSSIBLE_DOUBLE_POSTING = 3698,
        UPLOAD_OFFLINE_CHECK = 3699,
        TENDER_UPLOAD_SKIP = 3970,
        TENDER_UPLOAD_SUCCESS = 3971,
        TENDER_UPLOAD_TIMEOUT = 3972,
        TENDER_UPLOAD_ERROR = 3973,
        TENDER_UPLOAD_RETRY = 3974,
        SAVE_UPLOAD_SKIP = 3980,
        SAVE_UPLOAD_SUCCESS = 3981,
        SAVE_UPLOAD_TIMEOUT = 3982,
        SAVE_UPLOAD_ERROR = 3983,
        TERMINAL_LOCKED = 5030,
        TERMINAL_UNLOCKED = 5031,
        MINIMIZE_APP = 5050,
        PRICE_OVERRIDE = 5102,
        ITEM_RETURN = 5109,
        PRINT_LAST_RECEIPT = 5110,
        CREDIT_CCS = 5111,
        CCS_REVERSAL_ERROR = 5112,
        ERASE_ALL_OR_CLOSED = 5113,
        REPEATED_CHECKNUM = 5114,
        REMOVE_CHECK_TAX = 5115,
        RESTORE_CHECK_TAX = 5116,
        /// <summary>
        /// 5172 is declared between 5116 and 5117, but by value it follows RTPCARD_CREDIT_FAILURE
        /// 5171.
        /// </summary>
        CHANGE_SET_PASSWORD = 5172,
        SET_MEAL_PERIOD = 5117,
        RELOAD_CONFIG = 5118,
        REINIT_PRINTER = 5119,
        REMOVE_ITEM_TAX = 5120,
        ALCOHOL_RESTRICT_VIOLATION = 5122,
        CHECK_TYPE_AUTO_CHANGE = 5123,
        CAMPUS_PAYMENT_ONLINE = 5126,
        CAMPUS_PAYMENT_OFFLINE = 5127,
        CAMPUS_PAYMENT_SUCCESS = 5128,
        CAMPUS_PAYMENT_ERROR = 5129,
        HGP_ACCRUAL_SUCCESS = 5140,
        HGP_ACCRUAL_ERROR = 5141,
        HGP_REDEMPTION_SUCCESS = 5142,
        HGP_REDEMPTION_ERROR = 5143,
        PRINT_GIFT_RECEIPT = 5149,
        /// <summary>
        /// Gift card codes from 5150 to 5161 come in success and failure pairs, with failure being
        /// success plus one; for example, sale is 5156 and 5157. 5162 to 5165 are single codes, and
        /// 5166 and 5167 pair again.
        /// </summary>
        GIFTCARD_DEBIT_SUCCESS = 5150,
        GIFTCARD_DEBIT_FAILURE = 5151,
        GIFTCARD_ACTIVATE_SUCCESS = 5152,
        GIFTCARD_ACTIVATE_FAILURE = 5153,
        GIFTCARD_CREDIT_SUCCESS = 5154,
        GIFTCARD_CREDIT_FAILURE = 5155,
        GIFTCARD_SALE_SUCCESS = 5156,
        GIFTCARD_SALE_FAILURE = 5157,
        GIFTCARD_SALE_CANCEL_SUCCESS = 5158,
        GIFTCARD_SALE_CANCEL_FAILURE = 5159,
        GIFTCARD_RECHARGE_SUCCESS = 5160,
        GIFTCARD_RECHARGE_FAILURE = 5161,
        GIFTCARD_ADDFUNDS_SUCCESS = 5162,
        GIFTCARD_RETURN_CANCELED = 5163,
        GIFTCARD_RETURN_SUCCESS = 5164,
        GIFTCARD_CASHOUT_SUCCESS = 5165,
        GIFTCARD_RECHARGE_COMMIT_SUCCESS = 5166,
        GIFTCARD_RECHARGE_COMMIT_FAILURE = 5167,
        RTPCARD_DEBIT_SUCCESS = 5168,
        RTPCARD_DEBIT_FAILURE = 5169,
        RTPCARD_CREDIT_SUCCESS = 5170,
        RTPCARD_CREDIT_FAILURE = 5171,
        ACNT_NAME_LOOKUP = 7700,
        PRINT_INTRACT_CHIT = 7701,
        INTRACT_COVER_WARNING = 7702,
        INTRACT_AMOUNT_WARNING = 7703,
        APPLY_DISCOUNT = 7800,
        GUEST_NAME_LOOKUP = 8520,
        ROOM_NUMBER_LOOKUP = 8521,
        FOLIO_NUMBER_LOOKUP = 8522,
        TRAINING_MODE_ON = 9000,
        TRAINING_MODE_OFF = 9001,
        TRAINING_CHECK_XFR = 9002,
        SURVEILLANCE_STATUS = 9010,
        SURVEILLANCE_ERROR = 9011,
        TASK_START = 9100,
        TASK_END = 9101,

        /// <summary>
        /// 9020 and 9021 are declared after 9100 and 9101, but by value they sit between the
        /// surveillance codes 9010 and 9011 and the task codes.
        /// </summary>
        SET_COVER_COUNT = 9020,
        SET_TERM_ID = 9021,

        //-------------------------SMU Event codes-------------------------
        SMU_REBOOT_SUCCESS = 9501,
        SMU_REBOOT_FAILURE = 9502,
        SMU_SURVEILLANCE_ON = 9503,
        SMU_SURVEILLANCE_OFF = 9504,
        QUIT_APP_SUCCESS = 9505,
        QUIT_APP_FAILURE = 9506,

        //-------------------------User messages -------------------------
        NO_AUTHORITY = 100008,

        //-------------------------UDP Messages -------------------------
        UDP_BAD_BYTE_COUNT = 9600,

        //------------------------- Print & KV Events -------------------------
        PRINT_JOB_SENT = 9700,
        PRINT_JOB_RECEIVED = 9701,
        PRINT_JOB_WRONG_TERM_IP = 9702,
        PRINT_JOB_NO_TERM_IP = 9703,
        PRINT_JOB_SCHEDULE = 9704,
        KV_JOB_SENT = 9710,
        KV_JOB_RECEIVED = 9711,
        KV_JOB_SCHEDULE = 9712,

        /// <summary>
        /// 9500 sits one below SMU_REBOOT_SUCCESS 9501, though it is declared after the print
        /// codes.
        /// </summary>
        SMU_MSG = 9500,

        //-------------------------Script Download Events -------------------------
        SCRIPT_DOWNLOAD_SUCCESS = 9800,
        SCRIPT_RESTORE_BAK_SUCCESS = 9801,
        SCRIPT_MOD_SSF_SUCCESS = 9802,
        SCRIPT_USER_DOWNLOAD = 9805,
        SCRIPT_DEFAULT_DOWNLOAD = 9806,
        /// <summary>
        /// 404 is the smallest value in the enum, declared among the 9800s.
        /// </summary>
        FILE_DOWNLOAD = 404,
        /// <summary>
        /// The script codes at 9814 to 9822 skip 9817, and 9803, 9804 and 9807 to 9813 hold no
        /// members.
        /// </summary>
        SCRIPT_REQ_WARNING = 9814,
        SCRIPT_REQ_ERR = 9815,
        SCRIPT_DOWNLOAD_ERR = 9816,
        SCRIPT_DEL_NEW_DIR_ERR = 9818,
        SCRIPT_NEW_BACKUP_ERR = 9819,
        SCRIPT_DEL_BACKUP_ERR = 9820,
        SCRIPT_RESTORE_ERR = 9821,
        SCRIPT_MOD_SSF_ERR = 9822,

        //Priced Category change Events for schedule Task
        RESCHEDULE_SAVED_CHECK = 9823,
        RESCHEDULE_CLOSED_CHECK = 9824,

        /// <summary>
        /// OP_ codes use whole thousands from 11000 to 15000 for input kinds, then 16001 to 16024
        /// for check operations, with 16003, 16017 and 16019 not taken.
        /// </summary>
        OP_INPUT = 11000,
        OP_BADGE = 12000,
        OP_BUTBOX = 13000,
        OP_FUNCBTN = 13001,
        OP_NAVBTN = 13002,
        OP_MITEMBTN = 13003,
        OP_MODIFIERBTN = 13004,
        OP_CUST_DISP = 14000,
        OP_TERM_RESP = 15000,
        OP_START_CHECK = 16001,
        OP_SAVE_CHECK = 16002,
        OP_APPLY_TENDER = 16004,
        OP_CLOSE_CHECK = 16005,
        OP_PRINT_CLOSED_CHECK = 16006,
        OP_REFUND_CLOSED_CHECK = 16007,
        OP_REOPEN_CHECK = 16008,
        OP_ADJUST_CHECK = 16009,
        OP_AUTOCREATE_REFUND_CHECK = 16010,
        OP_AUTOCREATE_NEW_CHECK = 16011,
        OP_VOID_MITEM = 16012,
        OP_SIGNON = 16013,
        OP_SIGNOFF = 16014,
        OP_CLOCKIN = 16015,
        OP_CLOCKOUT = 16016,
        OP_NO_SALE = 16018,
        OP_SPLIT_CHECK = 16020,
        OP_SPLIT_CHECK_ITEM = 16021,
        /// <summary>
        /// The totals sit at 16022 and 16023, but their components live at 100075 to 100084 in the
        /// same order (gratuity, service, tip, tax, discount). A close component is therefore the
        /// save component plus 5; for example, tax is 100078 + 5 = 100083.
        /// </summary>
        SAVE_CHECK_TOTAL = 16022,
        SAVE_CHECK_GRATUITY = 100075,
        SAVE_CHECK_SERVICE = 100076,
        SAVE_CHECK_TIP = 100077,
        SAVE_CHECK_TAX = 100078,
        SAVE_CHECK_DISCOUNT = 100079,
        CLOSE_CHECK_TOTAL = 16023,
        CLOSE_CHECK_GRATUITY = 100080,
        CLOSE_CHECK_SERVICE = 100081,
        CLOSE_CHECK_TIP = 100082,
        CLOSE_CHECK_TAX = 100083,
        CLOSE_CHECK_DISCOUNT = 100084,
        OP_PREAUTH = 16024,
        /// <summary>
        /// These take 100073 and 100074, directly below the save check components at 100075.
        /// </summary>
        INCIDENT_LOG = 100073,
        INCIDENT_PROMPT_LOG = 100074
    }

    // ReSharper restore InconsistentNaming
}
