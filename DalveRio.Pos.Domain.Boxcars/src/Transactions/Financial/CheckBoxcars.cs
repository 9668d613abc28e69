/*
 * Defines the check-level records: check state, totals, cashier, table and tag text, servers,
 * teams, revenue, taxes, gratuities, loyalty, guest data, times, VAT amounts, receipt and fiscal
 * numbers, and typed text records. Each Layout lists its fields once, and BoxcarRecord uses that
 * list both to write the 35-byte record and, through the IntPtr constructor, to read it. The order
 * in Layout, not the declaration order, fixes the bytes. Numbers are little-endian, consecutive
 * bool fields share a byte, and text is zero-padded. Static Assign methods split long text across
 * several records appended to a MemoryStream.
 */
using System;
using System.IO;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    // Check level records: the check, its amounts, servers, revenue, taxes, gratuities, loyalty,
    // times, VAT, receipt and the text records.

    public class ORDERCHECK : BoxcarRecord
    {
        public int server, check_num, grill_num;
        public byte meal_period, check_type, price_level, void_id, check_status, prt_count, pass_count;
        public int open_time;
        public short covers, table;
        public bool refund_flag, closed_refund_flag, team_serving_flag, IsPreTender, IsTaxRemove, IsPrintCustomerReceipt, IsPrintWhileOrdering, IsTrayTotals;

        public ORDERCHECK() : base(BoxcarType.ORDER_CHECK) { }
        public ORDERCHECK(IntPtr p) : base(p) { }

        /// <summary>
        /// The three ints, seven one-byte fields, open_time, covers and table take 27 bytes. The
        /// eight flags then fill one byte, refund_flag in bit 0 through IsTrayTotals in bit 7, for
        /// 28 of the 34 data bytes. A ninth flag would start a new byte.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref server).F(ref check_num).F(ref grill_num).F(ref meal_period).F(ref check_type)
            .F(ref price_level).F(ref void_id).F(ref check_status).F(ref prt_count).F(ref pass_count).F(ref open_time).F(ref covers).F(ref table)
            .F(ref refund_flag).F(ref closed_refund_flag).F(ref team_serving_flag).F(ref IsPreTender).F(ref IsTaxRemove)
            .F(ref IsPrintCustomerReceipt).F(ref IsPrintWhileOrdering).F(ref IsTrayTotals);
    }

    public class ORDERCHECK2 : BoxcarRecord
    {
        public int order_id, profit_center_id, tendered_cashier_id, open_grat_pct, open_sc_pct;
        public short term_open, term_closed, check_type, course_id;
        public byte price_level_id;
        public bool refund_flag, closed_refund_flag, consumed_flag, team_serving_flag, reopened_flag, tax_removed_flag, irs_charged_flag,
            irs_allocatable_flag, vat_mode_flag, split_check_flag, IsTrainingMode, grat_removed_flag, service_removed_flag, multi_disc_flag;

        public ORDERCHECK2() : base(BoxcarType.ORDER_CHECK2) { }
        public ORDERCHECK2(IntPtr p) : base(p) { }

        /// <summary>
        /// The fourteen flags take two bytes after price_level_id. refund_flag to
        /// irs_allocatable_flag use bits 0 to 7 of the first, and vat_mode_flag to multi_disc_flag
        /// use bits 0 to 5 of the second, for 20 + 8 + 1 + 2 = 31 bytes.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref order_id).F(ref profit_center_id).F(ref tendered_cashier_id).F(ref open_grat_pct)
            .F(ref open_sc_pct).F(ref term_open).F(ref term_closed).F(ref check_type).F(ref course_id).F(ref price_level_id)
            .F(ref refund_flag).F(ref closed_refund_flag).F(ref consumed_flag).F(ref team_serving_flag).F(ref reopened_flag).F(ref tax_removed_flag)
            .F(ref irs_charged_flag).F(ref irs_allocatable_flag).F(ref vat_mode_flag).F(ref split_check_flag).F(ref IsTrainingMode)
            .F(ref grat_removed_flag).F(ref service_removed_flag).F(ref multi_disc_flag);
    }

    public class ORDERCHECK3 : BoxcarRecord
    {
        public byte CheckCloseSourceType, CheckOpenSourceType, check_ent_decimal, split_all_items_count, split_seat_id;
        public int split_payment_amt, split_payment_max;
        public bool SupportMultipleDecimals, IsFiscalPosted, HasHoldItems;

        public ORDERCHECK3() : base(BoxcarType.OL_CHECK3) { }
        public ORDERCHECK3(IntPtr p) : base(p) { }

        /// <summary>
        /// Five bytes and two ints take 13 bytes; the three flags share byte 14 in bits 0 to 2.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref CheckCloseSourceType).F(ref CheckOpenSourceType).F(ref check_ent_decimal)
            .F(ref split_all_items_count).F(ref split_seat_id).F(ref split_payment_amt).F(ref split_payment_max)
            .F(ref SupportMultipleDecimals).F(ref IsFiscalPosted).F(ref HasHoldItems);
    }

    public class ORDERCHECK4 : BoxcarRecord
    {
        public short kp_idx_seed;

        public ORDERCHECK4() : base(BoxcarType.OL_CHECK4) { }
        public ORDERCHECK4(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref kp_idx_seed);
    }

    public class ORDERAMOUNT : BoxcarRecord
    {
        public int sales, discount, tax, gratuity, service, tip, round;

        public ORDERAMOUNT() : base(BoxcarType.ORDER_AMOUNT) { }
        public ORDERAMOUNT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref sales).F(ref discount).F(ref tax).F(ref gratuity).F(ref service).F(ref tip).F(ref round);
    }

    public class ORDERBANK : BoxcarRecord
    {
        public int cashier;
        public string cashier_name;
        public byte cash_drawer;
        public short term_closed;
        public int close_time;

        public ORDERBANK() : base(BoxcarType.ORDER_BANK) { }
        public ORDERBANK(IntPtr p) : base(p) { }

        /// <summary>
        /// The byte order differs from the declaration order. The four numbers come first (4 + 1 +
        /// 2 + 4 = 11 bytes), and cashier_name takes the remaining 23, filling the record.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref cashier).F(ref cash_drawer).F(ref term_closed).F(ref close_time).A(ref cashier_name, 23);
    }

    public class ORDERGUID : BoxcarRecord
    {
        private string guid_text;

        /// <summary>
        /// There is no reading constructor, so this record is only written.
        /// </summary>
        public ORDERGUID() : base(BoxcarType.ORDER_GUID) { }

        /// <summary>The GUID as 32 hex digits, ended by a zero byte.</summary>
        public void SetGuid(Guid guid) => guid_text = guid.ToString("N");

        /// <summary>
        /// The field is 34 bytes and the "N" text is 32 characters, so two zero bytes follow it.
        /// Without SetGuid, the field stays all zero.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.A(ref guid_text, Boxcar.Size - 1);
    }

    /// <summary>The head of the table text; <see cref="ORDERTABLEW"/> carries the rest.</summary>
    public class ORDERTABLE : BoxcarRecord
    {
        /// <summary>
        /// Length is the whole data area, 35 − 1 = 34 bytes, so a 34-character table text has no
        /// terminating zero. ORDERTABLEW.Assign uses it to find where the continuation starts.
        /// </summary>
        public const int Length = Boxcar.Size - 1;
        public string table_num;

        public ORDERTABLE() : base(BoxcarType.ORDER_TABLE) { }
        public ORDERTABLE(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref table_num, Length);
    }

    /// <summary>The check label flag and the table text past what <see cref="ORDERTABLE"/> holds.</summary>
    public class ORDERTABLEW : BoxcarRecord
    {
        public bool check_label_flag;
        public string text;

        public ORDERTABLEW() : base(BoxcarType.ORDER_TABLEW) { }
        public ORDERTABLEW(IntPtr p) : base(p) { }

        /// <summary>
        /// The flag takes one byte, then 16 UTF-16 characters take 32 bytes, 33 of 34.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref check_label_flag).U(ref text, 16);

        public static void Assign(string table, bool checkLabel, MemoryStream stream)
        {
            // Only characters past the first 34 go into these records; Assign writes no ORDERTABLE
            // record itself. A 51-character table leaves 17 characters, written as two records of
            // 16 and 1. A table of 34 or fewer characters still writes one record with empty text,
            // so the check label flag is always stored.
            var rest = table != null && table.Length > ORDERTABLE.Length ? table.Substring(ORDERTABLE.Length) : string.Empty;
            var i = 0;
            do
            {
                // Every piece carries the same check_label_flag.
                new ORDERTABLEW { check_label_flag = checkLabel, text = rest.Substring(i, Math.Min(16, rest.Length - i)) }.CopyToMemoryStream(stream);
                i += 16;
            } while (i < rest.Length);
        }
    }

    public class ORDERTAG : BoxcarRecord
    {
        public byte tag_type;
        public string tag_data;

        public ORDERTAG() : base(BoxcarType.ORDER_TAG) { }
        public ORDERTAG(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref tag_type).A(ref tag_data, 33);
    }

    public class ORDERSERVER : BoxcarRecord
    {
        public int server_id, sales_amt;
        public string server_name;
        public byte server_seq;

        public ORDERSERVER() : base(BoxcarType.ORDER_SERVER) { }
        public ORDERSERVER(IntPtr p) : base(p) { }

        /// <summary>
        /// server_seq comes before server_name in the bytes: 4 + 4 + 1 + 25 = 34.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref server_id).F(ref sales_amt).F(ref server_seq).A(ref server_name, 25);
    }

    public class ORDERTEAM : BoxcarRecord
    {
        public int team_id;
        public string team_name;
        public byte team_seq;

        public ORDERTEAM() : base(BoxcarType.ORDER_TEAM) { }
        public ORDERTEAM(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref team_id).F(ref team_seq).A(ref team_name, 29);
    }

    public class ORDERREV : BoxcarRecord
    {
        public byte rc_id, irs_non_allocable_flag, rev_group_id;
        public int disc_amt_reg, disc_amt_ti, sales_amt_reg, nontax_net_sales, sales_amt_ti, tax_amt_reg, tax_amt_ti;
        public bool IsRestricted;

        public ORDERREV() : base(BoxcarType.ORDER_REVENUE) { }
        public ORDERREV(IntPtr p) : base(p) { }

        /// <summary>
        /// Three bytes and seven ints take 31 bytes; IsRestricted takes bit 0 of byte 32.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref rc_id).F(ref irs_non_allocable_flag).F(ref rev_group_id).F(ref disc_amt_reg)
            .F(ref disc_amt_ti).F(ref sales_amt_reg).F(ref nontax_net_sales).F(ref sales_amt_ti).F(ref tax_amt_reg).F(ref tax_amt_ti).F(ref IsRestricted);
    }

    public class ORDERTAX : BoxcarRecord
    {
        public byte tax_id;
        public int basis_amt_ti, compound_amt, disc_amt, grat_amt, sales_amt, service_amt, tax_amt, tax_amt_ti;

        public ORDERTAX() : base(BoxcarType.ORDER_TAX) { }
        public ORDERTAX(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref tax_id).F(ref basis_amt_ti).F(ref compound_amt).F(ref disc_amt).F(ref grat_amt)
            .F(ref sales_amt).F(ref service_amt).F(ref tax_amt).F(ref tax_amt_ti);
    }

    public class ORDERTAX2 : BoxcarRecord
    {
        public byte tax_id;
        public int sales_basis, gratsvc_basis;
        public double Percent;
        public bool IsFixedAmount;

        public ORDERTAX2() : base(BoxcarType.ORDER_TAX2) { }
        public ORDERTAX2(IntPtr p) : base(p) { }

        /// <summary>
        /// Percent is stored as the 8 raw IEEE 754 bytes of the double, little-endian, so it
        /// round-trips exactly. IsFixedAmount then takes a byte of its own: 1 + 4 + 4 + 8 + 1 = 18.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref tax_id).F(ref sales_basis).F(ref gratsvc_basis).F(ref Percent).F(ref IsFixedAmount);
    }

    /// <summary>Three tax slots of an item or gratuity; unused slots keep tax id 0.</summary>
    public class ORDERENTITYTAX : BoxcarRecord
    {
        /// <summary>
        /// The array is created in the field initializer, which runs before the base constructor.
        /// The reading constructor calls Layout from BoxcarRecord, and the array must already exist
        /// for Layout to fill it. Its length of 3 fixes the slot count at 30 bytes; a fourth slot
        /// would run past the 34 data bytes.
        /// </summary>
        public EntityTaxInfo[] taxInfo = new EntityTaxInfo[3];

        public ORDERENTITYTAX() : base(BoxcarType.ORDERENTITYTAX) { }
        public ORDERENTITYTAX(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f)
        {
            // Slots are taken in index order, each as id, tax and received amount (10 bytes). An
            // unused slot is written as zeros and reads back as tax id 0.
            for (var i = 0; i < taxInfo.Length; i++)
                f.F(ref taxInfo[i].iTaxId).F(ref taxInfo[i].TaxAmt).F(ref taxInfo[i].ReceivedAmt);
        }
    }

    public class ORDERGRAT : BoxcarRecord
    {
        public int grat_allocate_emp_id, grat_amt, grat_basis_disc, grat_basis_other, grat_basis_sales;
        public byte grat_allocate_type, grat_cat_id, grat_id;
        public bool IsPayable, IsServiceCharge, Removed, IsRestricted, IsIrsNonAllocable;

        public ORDERGRAT() : base(BoxcarType.ORDER_GRAT) { }
        public ORDERGRAT(IntPtr p) : base(p) { }

        /// <summary>
        /// Copies a Gratuity into the record fields. In an unchecked context, the byte casts of
        /// AllocateType, CategoryId and Id keep only the low eight bits; for example, an integer Id
        /// of 300 is stored as 44.
        /// </summary>
        public ORDERGRAT(Gratuity gratuity) : this()
        {
            grat_allocate_emp_id = gratuity.AllocatedEmployeeId;
            grat_allocate_type = (byte)gratuity.AllocateType;
            grat_amt = gratuity.Amount;
            grat_basis_disc = gratuity.BasisDiscountAmount;
            grat_basis_other = gratuity.BasisOtherAmount;
            grat_basis_sales = gratuity.BasisRevenueAmount;
            grat_cat_id = (byte)gratuity.CategoryId;
            grat_id = (byte)gratuity.Id;
            IsPayable = gratuity.IsPayout;
            IsServiceCharge = gratuity.IsServiceCharge;
            Removed = gratuity.IsRemoved;
            IsRestricted = gratuity.IsRestricted;
            IsIrsNonAllocable = gratuity.IsIrsNonAllocable;
        }

        /// <summary>
        /// Five ints take 20 bytes and the three ids 3 more. The five flags share byte 24, from
        /// IsPayable in bit 0 to IsIrsNonAllocable in bit 4.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref grat_allocate_emp_id).F(ref grat_amt).F(ref grat_basis_disc).F(ref grat_basis_other)
            .F(ref grat_basis_sales).F(ref grat_allocate_type).F(ref grat_cat_id).F(ref grat_id)
            .F(ref IsPayable).F(ref IsServiceCharge).F(ref Removed).F(ref IsRestricted).F(ref IsIrsNonAllocable);
    }

    /// <summary>A gratuity without basis amounts: the open gratuity and open service charge.</summary>
    public class ORDERGRATX : BoxcarRecord
    {
        public int grat_allocate_emp_id, grat_amt, grat_gross_amt;
        public byte grat_allocate_type, grat_cat_id, grat_id;
        public bool IsPayable, IsServiceCharge, Removed, IsRestricted, IsIrsNonAllocable;

        public ORDERGRATX() : base(BoxcarType.ORDER_GRATX) { }
        public ORDERGRATX(IntPtr p) : base(p) { }

        /// <summary>
        /// The amount is a separate argument and is stored as both grat_amt and grat_gross_amt; the
        /// gratuity's basis amounts are not kept in this record.
        /// </summary>
        public ORDERGRATX(Gratuity gratuity, int amount) : this()
        {
            grat_allocate_emp_id = gratuity.AllocatedEmployeeId;
            grat_allocate_type = (byte)gratuity.AllocateType;
            grat_amt = grat_gross_amt = amount;
            grat_cat_id = (byte)gratuity.CategoryId;
            grat_id = (byte)gratuity.Id;
            IsPayable = gratuity.IsPayout;
            IsServiceCharge = gratuity.IsServiceCharge;
            Removed = gratuity.IsRemoved;
            IsRestricted = gratuity.IsRestricted;
            IsIrsNonAllocable = gratuity.IsIrsNonAllocable;
        }

        /// <summary>
        /// 12 + 3 + 1 = 16 bytes, with the flags in the same bit order as ORDERGRAT.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref grat_allocate_emp_id).F(ref grat_amt).F(ref grat_gross_amt).F(ref grat_allocate_type)
            .F(ref grat_cat_id).F(ref grat_id).F(ref IsPayable).F(ref IsServiceCharge).F(ref Removed).F(ref IsRestricted).F(ref IsIrsNonAllocable);
    }

    public class ORDEREMPTIPGRAT : BoxcarRecord
    {
        public int iEmpId, iGratAmt, iSvcChgAmt, iTipAmt;

        public ORDEREMPTIPGRAT() : base(BoxcarType.ORDER_EMPTIPGRAT) { }
        public ORDEREMPTIPGRAT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref iEmpId).F(ref iGratAmt).F(ref iSvcChgAmt).F(ref iTipAmt);
    }

    public class ORDERLOYALCHECK : BoxcarRecord
    {
        public byte accrual_state, accrual_status_code, loyalty_type, promotion_count;
        public int accrued_points, eligible_earn_amt, eligible_redeem_amt, new_balance, orig_balance, redeemed_points;

        public ORDERLOYALCHECK() : base(BoxcarType.ORDER_LOYALCHK) { }
        public ORDERLOYALCHECK(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref accrual_state).F(ref accrual_status_code).F(ref loyalty_type).F(ref promotion_count)
            .F(ref accrued_points).F(ref eligible_earn_amt).F(ref eligible_redeem_amt).F(ref new_balance).F(ref orig_balance).F(ref redeemed_points);
    }

    public class ORDERENGAGEACCRUAL : BoxcarRecord
    {
        public int engage_accrual_txn_id;

        public ORDERENGAGEACCRUAL() : base(BoxcarType.OL_ENGAGE_ACCURAL_TXN_ID) { }
        public ORDERENGAGEACCRUAL(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref engage_accrual_txn_id);
    }

    public class ORDERGUESTID : BoxcarRecord
    {
        public string guest_id;

        public ORDERGUESTID() : base(BoxcarType.OL_GUESTINFO_ID) { }
        public ORDERGUESTID(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref guest_id, 34);
    }

    public class ORDERGUESTNAME : BoxcarRecord
    {
        public string guest_name;

        public ORDERGUESTNAME() : base(BoxcarType.OL_GUESTINFO_NAME) { }
        /// <summary>
        /// The reading constructor is protected, so an OL_GUESTINFO_NAME record is read through
        /// ORDERGUESTINFO_NAME.
        /// </summary>
        protected ORDERGUESTNAME(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref guest_name, 34);
    }

    /// <summary>An OL_GUESTINFO_NAME record as it is read.</summary>
    public class ORDERGUESTINFO_NAME : ORDERGUESTNAME
    {
        public ORDERGUESTINFO_NAME(IntPtr p) : base(p) { }
    }

    public class ORDERGUESTTIER : BoxcarRecord
    {
        public string guest_tier;

        public ORDERGUESTTIER() : base(BoxcarType.OL_GUESTTIER) { }
        public ORDERGUESTTIER(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref guest_tier, 34);
    }

    /// <summary>A date and time; the type tells the open time from the close time.</summary>
    public class ORDERTIME : BoxcarRecord
    {
        public int Year, Month, Day, Hour, Minute, Second;

        /// <summary>
        /// Any type is accepted and written as the type byte. Whether this is the open or close
        /// time depends only on this argument.
        /// </summary>
        public ORDERTIME(BoxcarType type) : base(type) { }
        public ORDERTIME(IntPtr p) : base(p) { }

        /// <summary>
        /// DateTime checks the parts, so out-of-range values make this throw
        /// ArgumentOutOfRangeException. That includes an all-zero record, whose year is 0.
        /// </summary>
        public DateTime ToDateTime() => new DateTime(Year, Month, Day, Hour, Minute, Second);

        protected override void Layout(BoxcarFields f) => f.F(ref Year).F(ref Month).F(ref Day).F(ref Hour).F(ref Minute).F(ref Second);
    }

    public class ORDERITEMVAT : BoxcarRecord
    {
        public int iItemId, iTaxId;
        public double dDiscAmt, dSalesAmt, dTaxAmt;

        public ORDERITEMVAT() : base(BoxcarType.ORDER_ITEMVAT) { }
        public ORDERITEMVAT(IntPtr p) : base(p) { }

        /// <summary>
        /// The amounts are doubles stored as raw 8-byte IEEE values after the two 4-byte ids: 8 +
        /// 24 = 32 bytes, the same shape as ORDERREVVAT.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref iItemId).F(ref iTaxId).F(ref dDiscAmt).F(ref dSalesAmt).F(ref dTaxAmt);
    }

    public class ORDERREVVAT : BoxcarRecord
    {
        public int iRevCatId, iTaxId;
        public double dDiscAmt, dSalesAmt, dTaxAmt;

        public ORDERREVVAT() : base(BoxcarType.ORDER_REVVAT) { }
        public ORDERREVVAT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref iRevCatId).F(ref iTaxId).F(ref dDiscAmt).F(ref dSalesAmt).F(ref dTaxAmt);
    }

    public class ORDERGRATVAT : BoxcarRecord
    {
        public int iGratId, iTaxId;
        public bool IsServiceCharge;
        public double dGratAmt, dTaxAmt;

        public ORDERGRATVAT() : base(BoxcarType.ORDER_GRATVAT) { }
        public ORDERGRATVAT(IntPtr p) : base(p) { }

        /// <summary>
        /// IsServiceCharge occupies a byte of its own (bit 0): 4 + 4 + 1 + 8 + 8 = 25. A flag added
        /// after the doubles would start another byte, since every number field closes the current
        /// flag byte.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref iGratId).F(ref iTaxId).F(ref IsServiceCharge).F(ref dGratAmt).F(ref dTaxAmt);
    }

    public class ORDERTAXVAT : BoxcarRecord
    {
        public byte iTaxId;
        public double dDiscAmt, dGratAmt, dSalesAmt, dTaxAmt;

        public ORDERTAXVAT() : base(BoxcarType.ORDER_TAXVAT) { }
        public ORDERTAXVAT(IntPtr p) : base(p) { }

        /// <summary>
        /// 1 + 4 × 8 = 33 bytes; iTaxId is a single byte here, unlike the 4-byte tax ids of the
        /// other VAT records.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref iTaxId).F(ref dDiscAmt).F(ref dGratAmt).F(ref dSalesAmt).F(ref dTaxAmt);
    }

    public class ORDERRECEIPTW : BoxcarRecord
    {
        public string receipt_text;

        public ORDERRECEIPTW() : base(BoxcarType.ORDER_RECEIPTW) { }
        public ORDERRECEIPTW(IntPtr p) : base(p) { }

        /// <summary>
        /// 17 UTF-16 characters take all 34 data bytes. Reading stops at the first zero character
        /// or at the field end.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.U(ref receipt_text, 17);
    }

    public class ORDERRECEIPT : BoxcarRecord
    {
        public string receipt_text;

        public ORDERRECEIPT() : base(BoxcarType.ORDER_RECEIPT) { }
        public ORDERRECEIPT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref receipt_text, 34);
    }

    public class ORDERARNUMBER : BoxcarRecord
    {
        public string ar_number;

        public ORDERARNUMBER() : base(BoxcarType.ORDER_ARNUMBER) { }
        public ORDERARNUMBER(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref ar_number, 34);
    }

    public class ORDERTINUMBER : BoxcarRecord
    {
        public string ti_number;

        public ORDERTINUMBER() : base(BoxcarType.ORDER_TINUMBER) { }
        public ORDERTINUMBER(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref ti_number, 34);
    }

    public class ORDERORNUMBER : BoxcarRecord
    {
        public string or_number;

        public ORDERORNUMBER() : base(BoxcarType.ORDER_ORNUMBER) { }
        public ORDERORNUMBER(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref or_number, 34);
    }

    /// <summary>ANSI text of a given meaning for the check or a payment (object_index).</summary>
    public class ORDERANSIDATA : BoxcarRecord
    {
        /// <summary>
        /// Length is what remains after the one-byte Type and the two-byte object_index: 34 − 3 =
        /// 31 bytes.
        /// </summary>
        public const int Length = 31;
        public AnsiTextType Type;
        public short object_index;
        public string ansi_data;

        public ORDERANSIDATA(AnsiTextType type, short index) : base(BoxcarType.OL_ANSIDATA)
        {
            Type = type;
            object_index = index;
        }

        public ORDERANSIDATA(IntPtr p) : base(p) { }

        /// <summary>
        /// Type is stored as one byte through the generic enum field, since AnsiTextType is
        /// byte-based.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref Type).F(ref object_index).A(ref ansi_data, Length);

        /// <summary>Writes the text in as many records as it takes; the reader joins them.</summary>
        public static void Assign(string text, AnsiTextType type, int index, MemoryStream stream)
        {
            // Pieces cuts the text by characters into 31-character pieces, always at least one. A
            // 70-character text gives pieces of 31, 31 and 8, each its own record with the same
            // type and index. A null or empty text gives one record with empty text. The index is
            // cast to short to fit object_index.
            foreach (var piece in Pieces(text, Length))
                new ORDERANSIDATA(type, (short)index) { ansi_data = piece }.CopyToMemoryStream(stream);
        }
    }

    /// <summary>UTF-16 text of a given meaning for the check or one of its parts (object_index).</summary>
    public class ORDERUNICODEDATA : BoxcarRecord
    {
        /// <summary>
        /// 16 UTF-16 characters (32 bytes) after the one-byte Type and one-byte object_index fill
        /// the 34 data bytes.
        /// </summary>
        public const int Length = 16;
        public UnicodeTextType Type;
        public byte object_index;
        public string unicode_data;

        public ORDERUNICODEDATA(UnicodeTextType type, byte index) : base(BoxcarType.OL_UNICODEDATA)
        {
            Type = type;
            object_index = index;
        }

        public ORDERUNICODEDATA(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref Type).F(ref object_index).U(ref unicode_data, Length);

        /// <summary>Writes the text in as many records as it takes; the reader joins them.</summary>
        public static void Assign(string text, UnicodeTextType type, int index, MemoryStream stream)
        {
            // A 40-character text is written as pieces of 16, 16 and 8 characters, and null or
            // empty text still writes one record. The index is cast to byte, so only 0 to 255 is
            // stored unchanged.
            foreach (var piece in Pieces(text, Length))
                new ORDERUNICODEDATA(type, (byte)index) { unicode_data = piece }.CopyToMemoryStream(stream);
        }
    }
}
