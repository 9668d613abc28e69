/*
 * Report ids held as shorts. The base shift ids are 10 to 13 and the previous-shift ids 21 to 23.
 * The reset ids are 110 to 113, plus 213 for the reset list. Commission variants are derived by
 * adding a fixed offset.
 */
namespace DalveRio.Pos.Terminal
{
    public enum TerminalReportTypes : short
    {
        /// <summary>
        /// COMMISSION_RPT_OFFSET_VALUE is itself a member (20), not a report id. All five _COMM
        /// members add it, so changing it moves them all at once.
        /// </summary>
        COMMISSION_RPT_OFFSET_VALUE = 20,
        RPT_ID_SERVER_DAILY = 1,
        RPT_ID_CASHIER_DAILY = 2,
        RPT_ID_SHIFT_SERVER_REPORT = 10, // RPT_ID_DYN_SERVER_REPORT
        /// <summary>
        /// For example, 10 + 20 = 30; likewise EMP_REPORT_CURR_COMM is 32, EMP_REPORT_PREV_COMM 42,
        /// SERVER_RESET_COMM 130 and EMP_RESET_COMM 132.
        /// </summary>
        RPT_ID_SHIFT_SERVER_REPORT_COMM = RPT_ID_SHIFT_SERVER_REPORT + COMMISSION_RPT_OFFSET_VALUE,
        RPT_ID_SHIFT_CASHIER_REPORT = 11, // RPT_ID_DYN_CASHIER_REPORT
        RPT_ID_SHIFT_EMP_REPORT_CURR = 12, // RPT_ID_DYN_EMP_REPORT
        RPT_ID_SHIFT_TERM_REPORT_CURR = 13, // RPT_ID_DYN_TERM_REPORT
        RPT_ID_SHIFT_EMP_REPORT_CURR_COMM = RPT_ID_SHIFT_EMP_REPORT_CURR + COMMISSION_RPT_OFFSET_VALUE,
        RPT_ID_SHIFT_CASHIER_REPORT_PREV = 21, // RPT_ID_DYN_CASHIER_REPORT + 10
        RPT_ID_SHIFT_EMP_REPORT_PREV = 22, // RPT_ID_DYN_EMP_REPORT + 10
        RPT_ID_SHIFT_TERM_REPORT_PREV = 23, // RPT_ID_DYN_TERM_REPORT + 10
        RPT_ID_SHIFT_EMP_REPORT_PREV_COMM = RPT_ID_SHIFT_EMP_REPORT_PREV + COMMISSION_RPT_OFFSET_VALUE,
        RPT_ID_SHIFT_SERVER_RESET = 110, // RPT_ID_DYN_SERVER_REPORT + 100
        RPT_ID_SHIFT_SERVER_RESET_COMM = RPT_ID_SHIFT_SERVER_RESET + COMMISSION_RPT_OFFSET_VALUE,
        RPT_ID_SHIFT_CASHIER_RESET = 111, // RPT_ID_DYN_CASHIER_REPORT + 100
        RPT_ID_SHIFT_EMP_RESET = 112, // RPT_ID_DYN_EMP_REPORT + 100
        RPT_ID_SHIFT_EMP_RESET_COMM = RPT_ID_SHIFT_EMP_RESET + COMMISSION_RPT_OFFSET_VALUE,
        RPT_ID_SHIFT_TERM_RESET = 113, // RPT_ID_DYN_TERM_REPORT + 100
        RPT_ID_SHIFT_RESET_LIST = 213 // RPT_ID_DYN_RESET_LIST + 100
    }
}
