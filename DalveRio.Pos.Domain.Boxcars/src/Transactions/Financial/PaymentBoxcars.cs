/*
 * Payment-level records of a financial transaction, built like the item records. Each has a
 * BoxcarType passed to the base in its constructor, and most have an IntPtr constructor over an
 * existing record. Each Layout lists fields in record order, with widths for strings and byte
 * arrays. Most records carry a byte pay_index as their first field, so several small records, such
 * as an account, room, coupon, voucher or signature, can be written for one payment.
 * ORDERFOLLOWON.Create cuts long text into 33-character records, while ORDERVNDRTXID.Create writes
 * a single record. ORDERTENDER packs eight PMS posting flags into one private byte, and
 * ORDERTENDERGUID keeps a GUID as 16 raw bytes; both are reached through methods rather than
 * public fields.
 */
using System;
using System.IO;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    // Payment level records: pre-authorizations, tenders and the records a payment's pay_index
    // ties to it.

    public class ORDERAUTH : BoxcarRecord
    {
        public byte seq_id, tender_id, verify_code, account_type, tender_verify_code, tender_index, split_check_id;
        public sbyte tender_class_id;
        public int amt_current_auth, amt_max_auth, amt_tpg_auth, last_amt_authed, tip_amt;
        public bool pre_auth, hostCapture_flag, auth_only_flag, emv_flag, emv_mobile_flag, pms_fidelio_flag, amt_auto_adjusted, void_flag;

        /// <summary>
        /// There is no parameterless constructor, so every new ORDERAUTH states up front whether it
        /// is a pre-authorization, and all other fields start at their defaults.
        /// </summary>
        public ORDERAUTH(bool preAuth) : base(BoxcarType.OL_AUTH) { pre_auth = preAuth; }
        public ORDERAUTH(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref seq_id).F(ref tender_id).F(ref verify_code).F(ref account_type)
            .F(ref tender_verify_code).F(ref tender_index).F(ref split_check_id).F(ref tender_class_id).F(ref amt_current_auth).F(ref amt_max_auth)
            .F(ref amt_tpg_auth).F(ref last_amt_authed).F(ref tip_amt).F(ref pre_auth).F(ref hostCapture_flag).F(ref auth_only_flag).F(ref emv_flag)
            .F(ref emv_mobile_flag).F(ref pms_fidelio_flag).F(ref amt_auto_adjusted).F(ref void_flag);
    }

    public class ORDERAUTH2 : BoxcarRecord
    {
        public int SurchargeAmount;

        public ORDERAUTH2() : base(BoxcarType.OL_AUTH2) { }
        public ORDERAUTH2(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref SurchargeAmount);
    }

    public class ORDERTENDER : BoxcarRecord
    {
        public byte tc_id, auth_verify_code, auth_verify_status, tc_id_change, curr_dec_places, curr_exchange_scale, tn_post_site_id;
        public int amt, breakage, change, tip, curr_amt, curr_exchange_factor;
        public bool IsComp_flag, IsCreditableTender_flag, Post_pms_flag, Irs_non_allocable_flag, Split_tax_removed_flag, auto_remove_tax_flag, Host_capture_flag;
        /// <summary>
        /// Holds eight posting flags, one bit per PMS system, with system 1 in bit 0. It is
        /// private, so callers go through PostPMSSystem and SetPmsSystemFlag.
        /// </summary>
        private byte pms_systems;

        public ORDERTENDER() : base(BoxcarType.ORDER_TENDER) { }
        public ORDERTENDER(IntPtr p) : base(p) { }

        /// <summary>Whether the payment posts to PMS system 1 to 8.</summary>
        public bool PostPMSSystem(int system) => (pms_systems & (1 << (system - 1))) != 0;

        /// <summary>
        /// Sets or clears the bit for system and leaves the other seven as they are, using the same
        /// mapping as PostPMSSystem: system n maps to bit n - 1. For example, starting from 0, (3,
        /// true) gives 4, and PostPMSSystem(3) then returns true; (3, false) gives 4 &amp; ~4 = 0.
        /// A system above 8 lands in a bit that the byte cast drops, so it is neither stored nor
        /// read back.
        /// </summary>
        public void SetPmsSystemFlag(int system, bool post)
        {
            // The int result of | or & is cast back to a byte, which keeps only the low eight
            // bits.
            pms_systems = (byte)(post ? pms_systems | (1 << (system - 1)) : pms_systems & ~(1 << (system - 1)));
        }

        /// <summary>
        /// pms_systems sits right after tn_post_site_id, before the amounts, even though it is
        /// declared last.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref tc_id).F(ref auth_verify_code).F(ref auth_verify_status).F(ref tc_id_change)
            .F(ref curr_dec_places).F(ref curr_exchange_scale).F(ref tn_post_site_id).F(ref pms_systems).F(ref amt).F(ref breakage).F(ref change)
            .F(ref tip).F(ref curr_amt).F(ref curr_exchange_factor).F(ref IsComp_flag).F(ref IsCreditableTender_flag).F(ref Post_pms_flag)
            .F(ref Irs_non_allocable_flag).F(ref Split_tax_removed_flag).F(ref auto_remove_tax_flag).F(ref Host_capture_flag);
    }

    public class ORDERTENDER2 : BoxcarRecord
    {
        public byte pay_index, tender_index, ar_ti_flag, tender_adapter_id;
        public bool card_present_flag, SM_settle_flag, restricted_flag;
        public int surcharge_amt;
        public string dest_property, src_property;

        public ORDERTENDER2() : base(BoxcarType.ORDER_TENDER2) { }
        public ORDERTENDER2(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref tender_index).F(ref ar_ti_flag).F(ref tender_adapter_id)
            .F(ref card_present_flag).F(ref SM_settle_flag).F(ref restricted_flag).F(ref surcharge_amt).A(ref dest_property, 12).A(ref src_property, 13);
    }

    public class ORDERTENDERGUID : BoxcarRecord
    {
        public byte pay_index;
        /// <summary>
        /// Holds the 16 bytes of the GUID. It stays null until SetGuid runs or Layout fills it, and
        /// GetGuid called before then throws, because Guid's byte-array constructor rejects null.
        /// </summary>
        private byte[] guid;

        public ORDERTENDERGUID() : base(BoxcarType.TENDER_GUID) { }
        public ORDERTENDERGUID(IntPtr p) : base(p) { }

        /// <summary>
        /// new Guid(byte[]) needs exactly 16 bytes and reads them in the same order ToByteArray
        /// writes them, so SetGuid followed by GetGuid returns the same value.
        /// </summary>
        public Guid GetGuid() => new Guid(guid);
        public void SetGuid(Guid value) => guid = value.ToByteArray();

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref guid, 16);
    }

    public class ORDERPAYINFO1 : BoxcarRecord
    {
        public byte pay_index;
        public int max_auth_amt, remaining_balance;

        public ORDERPAYINFO1() : base(BoxcarType.PAYINFO1) { }
        public ORDERPAYINFO1(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref max_auth_amt).F(ref remaining_balance);
    }

    /// <summary>
    /// Like several records that follow, this holds only pay_index and a 33-character string, so
    /// the BoxcarType passed to the base is what tells these records apart.
    /// </summary>
    public class ORDERTENDINFO : BoxcarRecord
    {
        public byte pay_index;
        public string adtl_info;

        public ORDERTENDINFO() : base(BoxcarType.ORDER_TENDINFO) { }
        public ORDERTENDINFO(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref adtl_info, 33);
    }

    public class ORDERROOM : BoxcarRecord
    {
        public byte pay_index;
        public string room_num;

        public ORDERROOM() : base(BoxcarType.ORDER_ROOM) { }
        public ORDERROOM(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref room_num, 33);
    }

    public class ORDERPOST : BoxcarRecord
    {
        public byte pay_index;
        public string auth_post;

        public ORDERPOST() : base(BoxcarType.ORDER_POST) { }
        public ORDERPOST(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref auth_post, 33);
    }

    public class ORDERACNT : BoxcarRecord
    {
        public byte pay_index;
        public string auth_acnt;

        public ORDERACNT() : base(BoxcarType.ORDER_ACNT) { }
        public ORDERACNT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref auth_acnt, 33);
    }

    public class ORDERORIGACNT : BoxcarRecord
    {
        public byte pay_index;
        public string auth_acnt;

        public ORDERORIGACNT() : base(BoxcarType.OL_ORIGACNT_AND_OL_MODDISCS) { }
        public ORDERORIGACNT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref auth_acnt, 33);
    }

    public class ORDERNAME : BoxcarRecord
    {
        public byte pay_index;
        public string auth_name;

        public ORDERNAME() : base(BoxcarType.ORDER_ACNT_NAME) { }
        public ORDERNAME(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref auth_name, 33);
    }

    public class ORDERCOUPON : BoxcarRecord
    {
        public byte pay_index;
        public short coup_id, coup_qty;
        public string account_number, name;

        public ORDERCOUPON() : base(BoxcarType.ORDER_COUP) { }
        /// <summary>
        /// Chains to the parameterless constructor for the ORDER_COUP type, then sets pay_index.
        /// </summary>
        public ORDERCOUPON(byte index) : this() { pay_index = index; }
        public ORDERCOUPON(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref coup_id).F(ref coup_qty).A(ref account_number, 14).A(ref name, 15);
    }

    public class ORDERGA1 : BoxcarRecord
    {
        public byte pay_index, ga_type;
        public string auth_accnt;
        public int balance_amt, charged_amt, payment_amt;

        /// <summary>
        /// ORDERGA1 and ORDERGA2 have no parameterless constructor, so every new record built from
        /// code gets its pay_index in the constructor.
        /// </summary>
        public ORDERGA1(byte index) : base(BoxcarType.ORDER_GA1) { pay_index = index; }
        public ORDERGA1(IntPtr p) : base(p) { }

        /// <summary>
        /// auth_accnt is placed last, after the three amounts, although it is declared before them.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref ga_type).F(ref balance_amt).F(ref charged_amt).F(ref payment_amt)
            .A(ref auth_accnt, 20);
    }

    public class ORDERGA2 : BoxcarRecord
    {
        public byte pay_index, ga_type;
        public string post_accnt, name;

        public ORDERGA2(byte index) : base(BoxcarType.ORDER_GA2) { pay_index = index; }
        public ORDERGA2(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref ga_type).A(ref post_accnt, 16).A(ref name, 16);
    }

    /// <summary>A gift card (ORDER_GIFTCARD) or resort card (OL_RTP_CARD) header.</summary>
    public class ORDERGIFTCARD : BoxcarRecord
    {
        public byte pay_index;
        public string masked_card_num;
        public uint encryption_seed;
        public int sale_amount;
        public bool recharge_flag, cashout_flag, return_flag, sale_flag, support_auth, is_svs;

        public ORDERGIFTCARD() : base(BoxcarType.ORDER_GIFTCARD) { }
        public ORDERGIFTCARD(IntPtr p) : base(p) { }

        /// <summary>
        /// masked_card_num is placed last at 24 characters, after the flags, although it is
        /// declared second.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref encryption_seed).F(ref sale_amount).F(ref recharge_flag)
            .F(ref cashout_flag).F(ref return_flag).F(ref sale_flag).F(ref support_auth).F(ref is_svs).A(ref masked_card_num, 24);
    }

    public class ORDERGIFTACNT : BoxcarRecord
    {
        public byte pay_index;
        public string acnt_id;

        public ORDERGIFTACNT() : base(BoxcarType.ORDER_GIFTACNT) { }
        public ORDERGIFTACNT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref acnt_id, 33);
    }

    public class ORDERINVOICEID : BoxcarRecord
    {
        public byte pay_index;
        public string invoice_id;

        public ORDERINVOICEID() : base(BoxcarType.ORDER_INVOICEID) { }
        public ORDERINVOICEID(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref invoice_id, 33);
    }

    /// <summary>Follow-on data, in as many records as it takes; the reader joins them.</summary>
    public class ORDERFOLLOWON : BoxcarRecord
    {
        public byte pay_index;
        private string data;

        /// <summary>
        /// The private constructor leaves Create as the only way to build a new record in code, so
        /// follow-on text is always cut into 33-character pieces.
        /// </summary>
        private ORDERFOLLOWON() : base(BoxcarType.ORDER_FOLLOWON) { }
        public ORDERFOLLOWON(IntPtr p) : base(p) { }

        public string GetData() => data;

        /// <summary>
        /// Writes one record per 33 characters of text into stream, each with the same pay_index.
        /// For example, 70 characters give pieces of 33, 33 and 4. Empty text writes nothing,
        /// unlike ORDERSIW.Assign, and text must not be null because text.Length is read first.
        /// </summary>
        public static void Create(MemoryStream stream, byte index, string text)
        {
            // i steps by the record width, and Math.Min shortens only the last piece.
            for (var i = 0; i < text.Length; i += 33)
                new ORDERFOLLOWON { pay_index = index, data = text.Substring(i, Math.Min(33, text.Length - i)) }.CopyToMemoryStream(stream);
        }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref data, 33);
    }

    public class ORDERVNDRTXID : BoxcarRecord
    {
        public byte pay_index;
        private string data;

        private ORDERVNDRTXID() : base(BoxcarType.ORDER_VNDRTXID) { }
        public ORDERVNDRTXID(IntPtr p) : base(p) { }

        public string GetData() => data;

        /// <summary>
        /// Unlike ORDERFOLLOWON.Create, there is no splitting: one record is written into a
        /// 33-character field, whatever the length of text.
        /// </summary>
        public static void Create(MemoryStream stream, byte index, string text) =>
            new ORDERVNDRTXID { pay_index = index, data = text }.CopyToMemoryStream(stream);

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref data, 33);
    }

    public class ORDERPROMOHDR : BoxcarRecord
    {
        public byte pay_index, type;
        public int points, amount;
        public string promo_id;

        public ORDERPROMOHDR() : base(BoxcarType.ORDER_PROMOHDR) { }
        public ORDERPROMOHDR(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref type).F(ref points).F(ref amount).A(ref promo_id, 24);
    }

    /// <summary>
    /// This holds only pay_index and has no IntPtr constructor, so this class can build a new
    /// record but not wrap an existing one.
    /// </summary>
    public class ORDERPROMOITEM : BoxcarRecord
    {
        public byte pay_index;

        public ORDERPROMOITEM() : base(BoxcarType.ORDER_PROMOITEM) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index);
    }

    public class ORDERPROMONAME : BoxcarRecord
    {
        public byte pay_index;
        public string promo_name;

        public ORDERPROMONAME() : base(BoxcarType.ORDER_PROMONAME) { }
        public ORDERPROMONAME(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref promo_name, 33);
    }

    public class ORDERVOUCHERID : BoxcarRecord
    {
        public byte pay_index;
        public string voucher_id;

        public ORDERVOUCHERID() : base(BoxcarType.ORDER_VOUCHER_ID) { }
        public ORDERVOUCHERID(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref voucher_id, 33);
    }

    public class ORDERVOUCHERDESC : BoxcarRecord
    {
        public byte pay_index;
        public string voucher_description;

        public ORDERVOUCHERDESC() : base(BoxcarType.ORDER_VOUCHER_DESC) { }
        public ORDERVOUCHERDESC(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref voucher_description, 33);
    }

    public class ORDERVOUCHERNAME : BoxcarRecord
    {
        public byte pay_index;
        public string voucherName;

        public ORDERVOUCHERNAME() : base(BoxcarType.ORDER_VOUCHER_NAME) { }
        public ORDERVOUCHERNAME(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref voucherName, 33);
    }

    public class ORDERPATRONID : BoxcarRecord
    {
        public byte pay_index;
        public string patronId;

        public ORDERPATRONID() : base(BoxcarType.OL_PATRONID) { }
        public ORDERPATRONID(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).A(ref patronId, 33);
    }

    /// <summary>The signature header: xy_count points of 4 bytes follow in ORDERSIGCAPDATA records.</summary>
    public class ORDERSIGCAPHDR : BoxcarRecord
    {
        public byte pay_index;
        /// <summary>
        /// For example, an xy_count of 20 means 80 bytes of points; at 32 bytes per
        /// ORDERSIGCAPDATA, that takes three data records, the last holding 16 bytes of points.
        /// </summary>
        public ushort xy_count;

        public ORDERSIGCAPHDR() : base(BoxcarType.ORDER_SIGCAPHDR) { }
        public ORDERSIGCAPHDR(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref xy_count);
    }

    public class ORDERSIGCAPDATA : BoxcarRecord
    {
        public byte pay_index;
        public byte[] xy_data;

        public ORDERSIGCAPDATA() : base(BoxcarType.ORDER_SIGCAPDATA) { }
        public ORDERSIGCAPDATA(IntPtr p) : base(p) { }

        /// <summary>
        /// xy_data is 32 bytes wide, room for eight 4-byte points per record.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref pay_index).F(ref xy_data, 32);
    }
}
