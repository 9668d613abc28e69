/*
 * Item-level records of a financial transaction. Each is a BoxcarRecord subclass whose
 * parameterless constructor passes its BoxcarType to the base, and whose Layout lists its fields
 * in record order. The IntPtr constructors hand an existing record's memory to the base. Layout
 * passes every field by ref, so BoxcarFields can both read and set it: F takes fixed-size values,
 * while A and U take strings at a given width. Text longer than one ORDERSIW record is written by
 * Assign as a chain of records into a MemoryStream, and a discount whose id does not fit a byte
 * needs an ORDERDISCOUNT1 record beside its ORDERDISCOUNT.
 */
using System;
using System.IO;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    // Item level records: packages, items, modifiers, special instructions and discounts.

    public class ORDERPACKAGE : BoxcarRecord
    {
        public short Id, OriginalQuantity, Quantity;
        public byte CourseId, SeatId, VoidId;
        public KitchenPrintState KitchenVideoState;

        public ORDERPACKAGE() : base(BoxcarType.OL_PACKAGE) { }
        public ORDERPACKAGE(IntPtr p) : base(p) { }

        /// <summary>
        /// The order of calls in Layout is the order in the record, so inserting, removing or
        /// reordering a call shifts every later field.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref Id).F(ref OriginalQuantity).F(ref Quantity).F(ref CourseId).F(ref SeatId)
            .F(ref VoidId).F(ref KitchenVideoState);
    }

    public class ORDERITEM1 : BoxcarRecord
    {
        public int item_id, price, price_net, disc_amt, disc_amt_net;
        /// <summary>
        /// qty is a byte while org_qty is a short, so the current quantity holds 0 to 255 even
        /// where the original quantity holds more.
        /// </summary>
        public byte qty;
        public short org_qty, price_level, void_id, disc_index;
        public KitchenPrintState KitchenPrintState;
        public bool RefundFlag, SoldByWeightFlag, SplitItemFlag, TaxIncludedFlag, TaxRemovedFlag;

        public ORDERITEM1() : base(BoxcarType.ORDER_ITEM1) { }
        public ORDERITEM1(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref item_id).F(ref price).F(ref price_net).F(ref disc_amt).F(ref disc_amt_net).F(ref qty)
            .F(ref org_qty).F(ref price_level).F(ref void_id).F(ref disc_index).F(ref KitchenPrintState)
            .F(ref RefundFlag).F(ref SoldByWeightFlag).F(ref SplitItemFlag).F(ref TaxIncludedFlag).F(ref TaxRemovedFlag);
    }

    public class ORDERITEM2 : BoxcarRecord
    {
        public int item_id, emp_id, profit_center, RevCat_ID, ProductClass_ID, item_weight;
        public short meal_period, check_type, seat_id, course_id;
        public bool ConsumedFlag, HasInclusiveGratuityApplied, HideItemOnReceipt, IsKitchenPrint, IsPriceOverridden, IsPromptForPrice, IsRestricted;

        public ORDERITEM2() : base(BoxcarType.ORDER_ITEM2) { }
        public ORDERITEM2(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref item_id).F(ref emp_id).F(ref profit_center).F(ref RevCat_ID).F(ref ProductClass_ID)
            .F(ref item_weight).F(ref meal_period).F(ref check_type).F(ref seat_id).F(ref course_id).F(ref ConsumedFlag)
            .F(ref HasInclusiveGratuityApplied).F(ref HideItemOnReceipt).F(ref IsKitchenPrint).F(ref IsPriceOverridden).F(ref IsPromptForPrice).F(ref IsRestricted);
    }

    public class ORDERITEM3 : BoxcarRecord
    {
        public string Description;

        public ORDERITEM3() : base(BoxcarType.ORDER_ITEM3) { }
        public ORDERITEM3(IntPtr p) : base(p) { }

        /// <summary>
        /// Description gets a 34-character field, and this class has no helper that splits longer
        /// text across records the way ORDERSIW.Assign does.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.A(ref Description, 34);
    }

    public class ORDERITEM4 : BoxcarRecord
    {
        public int Id, CostAmount;
        public short PackageId, SelectGroupId;

        public ORDERITEM4() : base(BoxcarType.ORDER_ITEM4) { }
        public ORDERITEM4(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref Id).F(ref CostAmount).F(ref PackageId).F(ref SelectGroupId);
    }

    public class ORDERITEM5 : BoxcarRecord
    {
        public int Id, OpenItemInitialPrice, OverrideManagerId, ReorderEmployeeId, PromotionId, iQuantityCategoryId, iactualItemPrice;
        public short RoundId;
        public byte NumberOfSplits;
        public KitchenPrintState KitchenVideoState;
        public bool AutoSendToKitchen, IsSendToInvetoryInterface, IsSplitAllItems, ItemLockOutPeriod;

        public ORDERITEM5() : base(BoxcarType.ORDER_ITEM5) { }
        public ORDERITEM5(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref Id).F(ref OpenItemInitialPrice).F(ref OverrideManagerId).F(ref ReorderEmployeeId)
            .F(ref PromotionId).F(ref iQuantityCategoryId).F(ref iactualItemPrice).F(ref RoundId).F(ref NumberOfSplits).F(ref KitchenVideoState)
            .F(ref AutoSendToKitchen).F(ref IsSendToInvetoryInterface).F(ref IsSplitAllItems).F(ref ItemLockOutPeriod);
    }

    /// <summary>Five discount slots of an item; unused slots stay empty.</summary>
    public class ORDERITEMDISCS : BoxcarRecord
    {
        /// <summary>
        /// Layout walks all five slots, so an unused slot still takes its place in the record, and
        /// resizing the array changes the record's length.
        /// </summary>
        public DiscountItem[] disc_info = new DiscountItem[5];

        public ORDERITEMDISCS() : base(BoxcarType.OL_CCAAUX) { }
        public ORDERITEMDISCS(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f)
        {
            // Each slot contributes Id then Amount, so the record reads Id0, Amount0, Id1, Amount1
            // and so on through slot 4.
            for (var i = 0; i < disc_info.Length; i++)
                f.F(ref disc_info[i].Id).F(ref disc_info[i].Amount);
        }
    }

    public class ORDERSKU : BoxcarRecord
    {
        public short sku_qty;
        public string sku_num;

        public ORDERSKU() : base(BoxcarType.ORDER_SKU) { }
        public ORDERSKU(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref sku_qty).A(ref sku_num, 32);
    }

    public class ORDERWEIGHT : BoxcarRecord
    {
        public bool MaxPriceFlag;

        public ORDERWEIGHT() : base(BoxcarType.OL_WEIGHT) { }
        public ORDERWEIGHT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref MaxPriceFlag);
    }

    public class ORDERMODIFIER : BoxcarRecord
    {
        public short ModifierID;
        public int Price, PriceNet;
        public byte Qty;

        public ORDERMODIFIER() : base(BoxcarType.ORDER_MODIFIER) { }
        public ORDERMODIFIER(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref ModifierID).F(ref Price).F(ref PriceNet).F(ref Qty);
    }

    public class ORDERMOD2 : BoxcarRecord
    {
        public int mod_id, mi_id, price, price_net, disc_amt, disc_amt_net;
        public byte qty, void_id;
        public KitchenPrintState kit_prt_flag;
        public bool ConsumedFlag, ShowOnKitchenVideo;

        public ORDERMOD2() : base(BoxcarType.ORDER_MOD2) { }
        public ORDERMOD2(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref mod_id).F(ref mi_id).F(ref price).F(ref price_net).F(ref disc_amt).F(ref disc_amt_net)
            .F(ref qty).F(ref void_id).F(ref kit_prt_flag).F(ref ConsumedFlag).F(ref ShowOnKitchenVideo);
    }

    public class ORDERSI : BoxcarRecord
    {
        public short si_id;
        public byte void_id;
        public string text;

        public ORDERSI() : base(BoxcarType.ORDER_SPECINST) { }
        public ORDERSI(IntPtr p) : base(p) { }

        /// <summary>
        /// ORDERSI carries at most 31 characters in one record with no continuation flag, whereas
        /// ORDERSIW chains records for longer text.
        /// </summary>
        protected override void Layout(BoxcarFields f) => f.F(ref si_id).F(ref void_id).A(ref text, 31);
    }

    /// <summary>A special instruction in UTF-16; HasMoreText marks a record that the next one continues.</summary>
    public class ORDERSIW : BoxcarRecord
    {
        /// <summary>
        /// This is the number of characters of text per record, and Assign also steps by it, so
        /// changing it changes both the record width and how many records a long instruction takes.
        /// </summary>
        public const int Length = 14;
        public short si_id;
        public byte void_id;
        public bool HasMoreText, IsItemName;
        public KitchenPrintState KitchenPrintState, KitchenVideoState;
        public string text;

        public ORDERSIW() : base(BoxcarType.ORDER_SPECINSTW) { }
        public ORDERSIW(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.F(ref si_id).F(ref void_id).F(ref HasMoreText).F(ref IsItemName)
            .F(ref KitchenPrintState).F(ref KitchenVideoState).U(ref text, Length);

        /// <summary>
        /// Writes one ORDERSIW for each 14-character slice of the instruction text into stream, in
        /// order, and sets HasMoreText on every slice but the last. The do-while writes at least
        /// one record, so a null or empty text still yields a single record with empty text and
        /// HasMoreText false. For example, 30 characters give slices 0-13 and 14-27 with
        /// HasMoreText true, then 28-29 with it false. 28 characters give exactly two full slices,
        /// the second with HasMoreText false.
        /// </summary>
        public static void Assign(Order order, OrderSpecialInstruction instruction, MemoryStream stream)
        {
            // Null text becomes empty, so Substring and Length below never see null.
            var text = instruction.Text ?? string.Empty;
            var i = 0;
            do
            {
                new ORDERSIW
                {
                    si_id = instruction.Id,
                    void_id = instruction.VoidId,
                    IsItemName = instruction.IsItemName,
                    KitchenPrintState = instruction.KitchenPrintState,
                    KitchenVideoState = instruction.KitchenVideoState,
                    HasMoreText = i + Length < text.Length,
                    text = text.Substring(i, Math.Min(Length, text.Length - i))
                }.CopyToMemoryStream(stream);
                // i moves past the slice just written, and the loop ends once it reaches or passes
                // the end of the text.
                i += Length;
            } while (i < text.Length);
        }
    }

    public class ORDERDISCOUNT : BoxcarRecord
    {
        public byte dc_id;
        public int emp_id, open_disc_value, amt_total, amt_ti_total;
        public short total_items;
        public bool hard_check_flag, tax_gross_flag, check_level_flag, HasIdGreaterThan255;

        public ORDERDISCOUNT() : base(BoxcarType.ORDER_DISCOUNT) { }
        public ORDERDISCOUNT(IntPtr p) : base(p) { }

        /// <summary>An id above 255 leaves dc_id 0 and goes into an <see cref="ORDERDISCOUNT1"/>.</summary>
        public ORDERDISCOUNT(Discount discount, bool checkLevel) : this()
        {
            // For example, id 300 sets the flag and stores 0 in dc_id, and the full id then
            // travels in ORDERDISCOUNT1. Id 255 still fits, so it is stored as 255 with the flag
            // false.
            HasIdGreaterThan255 = discount.Id > 255;
            dc_id = HasIdGreaterThan255 ? (byte)0 : (byte)discount.Id;
            emp_id = discount.EmployeeId;
            open_disc_value = discount.OpenAmount;
            amt_total = discount.TotalAmount;
            amt_ti_total = discount.TotalTaxIncludedAmount;
            total_items = (short)discount.TotalItems;
            hard_check_flag = discount.IsHardCheck;
            tax_gross_flag = discount.IsTaxGross;
            // checkLevel comes from the caller rather than the Discount, so the same discount can
            // be recorded at check or item level.
            check_level_flag = checkLevel;
        }

        protected override void Layout(BoxcarFields f) => f.F(ref dc_id).F(ref emp_id).F(ref open_disc_value).F(ref amt_total).F(ref amt_ti_total)
            .F(ref total_items).F(ref hard_check_flag).F(ref tax_gross_flag).F(ref check_level_flag).F(ref HasIdGreaterThan255);
    }

    public class ORDERDISCOUNT1 : BoxcarRecord
    {
        public int dc_id;

        public ORDERDISCOUNT1(IntPtr p) : base(p) { }
        /// <summary>
        /// There is no parameterless constructor, so a new record is built only from a Discount. It
        /// keeps the full int id, which ORDERDISCOUNT drops when the id exceeds 255.
        /// </summary>
        public ORDERDISCOUNT1(Discount discount) : base(BoxcarType.ORDER_DISCOUNT1) { dc_id = discount.Id; }

        protected override void Layout(BoxcarFields f) => f.F(ref dc_id);
    }

    public class ORDERDISCTEXT : BoxcarRecord
    {
        public string extra_text;

        public ORDERDISCTEXT() : base(BoxcarType.ORDER_DISCTEXT) { }
        public ORDERDISCTEXT(IntPtr p) : base(p) { }

        protected override void Layout(BoxcarFields f) => f.A(ref extra_text, 34);
    }
}
