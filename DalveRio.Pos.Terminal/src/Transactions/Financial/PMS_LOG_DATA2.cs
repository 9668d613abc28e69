namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// One PMS posting log record: the check, the tender of one split and the split's amounts in
    /// PMS bins (bin n in bin_amt[n - 1], in pennies).
    /// </summary>
    public class PMS_LOG_DATA2
    {
        /// <summary>
        /// Bins 1 .. 39 (PmsBinMap's Max_Bins_New).
        /// </summary>
        public const int MAX_BINS = 39;

        public string header;
        public int check_id;
        public short profit_center_id;
        public int server_id;
        public short refund_flag;
        public short meal_period_id;
        public short check_type_id;
        public short cover_cnt;
        public string table_num;
        public int open_time;
        public short term_id;
        public int cashier_id;
        public int close_time;
        public int post_time;
        public short discount_id;
        public short split_num;
        public short tender_qty;
        public short tender_id;
        public int tender_local_amt;
        public int tender_change_amt;
        public int tender_breakage_amt;
        public int tender_currency_amt;
        public int tender_currency_factor;
        public int tender_currency_scale;
        public byte settle_type;
        public byte pms_post_flags;
        public int post_site_id;
        public string tag_data;
        public string folio_num;
        public string guest_name;
        public string room_num;
        public int[] bin_amt = new int[MAX_BINS];
    }
}
