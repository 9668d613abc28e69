using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    /// <summary>
    /// One ordered line on a check. Money fields are integer minor units (pennies) and are
    /// converted with the order's currency divisor only in the fiscal getters.
    /// </summary>
    public class OrderItem : IConfigurationObject
    {
        /// <summary>
        /// Every collection is created empty so callers can enumerate or sum without null checks,
        /// and seat and course start at 1, the lowest value their setters accept.
        /// </summary>
        public OrderItem()
        {
            Modifiers = new OrderItemModifierCollection();

            Discounts = new DiscountCollection();

            ItemLevelDiscountAmounts = new List<ItemDiscountData>();

            CheckLevelDiscountAmounts = new List<ItemDiscountData>();

            Taxes = new List<EntityTaxData>();

            SpecialInstructions = new List<OrderSpecialInstruction>(0);

            KitchenPrintState = KitchenPrintState.NotHeld;

            KitchenVideoState = KitchenPrintState.NotHeld;

            _seatId = 1;

            _courseId = 1;
        }

        /// <summary>
        /// Order Item Id corresponding to OrderItemId column in DTpos_EMCheckItem
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The package that this order item is a part of
        /// </summary>
        public OrderPackage Package { get; set; }

        /// <summary>
        /// Originating check number for split check credit scenarios
        /// </summary>
        public int OriginatingCheckNumber { get; set; }

        /// <summary>
        /// Text to be printed on all receipts for this item 
        /// </summary>
        public string ReceiptText { get; set; }

        /// <summary>
        /// String to be used as prefix for this item on the check. 
        /// </summary>
        public string ItemLabelPrefix { get; set; }

        /// <summary>
        /// Determins the RVC this item belongs to. 
        /// </summary>
        public int RevenueCategoryId { get; set; }

        /// <summary>
        /// Determins the prodct class that this item belongs to. 
        /// </summary>
        public int ProductClassId { get; set; }

        /// <summary>
        /// Determines the profit center that this item belongs to. 
        /// </summary>
        public int ProfitCenterId { get; set; }

        /// <summary>
        /// The employee that ordered this item
        /// </summary>
        public int EmployeeId { get; set; }

        /// <summary>
        /// The meal period that this item was ordered in
        /// </summary>
        public int MealPeriodId { get; set; }

        /// <summary>
        /// Modifier collection
        /// </summary>
        public OrderItemModifierCollection Modifiers { get; set; }

        /// <summary>
        /// Discount collection
        /// </summary>
        public DiscountCollection Discounts { get; set; }

        /// <summary>
        /// BIG_DiscIdx columns at EMCheckItem table
        /// </summary>
        public List<ItemDiscountData> ItemLevelDiscountAmounts { get; set; }

        /// <summary>
        /// CheckItemDiscount table columns
        /// </summary>
        public List<ItemDiscountData> CheckLevelDiscountAmounts { get; set; }

        /// <summary>
        /// Item Tax flags
        /// </summary>
        public List<EntityTaxData> Taxes { get; set; }

        /// <summary>
        /// Flag to determine this menu item perform payment
        /// </summary>
        public bool IsPreviousPass { get; set; }

        /// <summary>
        /// Taxable basis for one tax on the fiscal record. In VAT mode it is the stored per-tax
        /// basis rounded to the enterprise decimals, or 0 when the item lacks that tax. Otherwise
        /// taxId is ignored and the discounted line total is returned.
        /// </summary>
        public double GetFiscalTaxBasisByTaxId(Order order, int taxId)
        {
            if (order.IsVatMode)
            {
                var tax = Taxes.FirstOrDefault(t => t.TaxId == taxId);

                if (tax == null) return 0;
                
                return Math.Round(tax.TaxBasisAmount, (int) order.EnterpriseDecimalDigits);
            }
            
            double result;
            
            // Tax-included items use the net price and the tax-included discount, so the basis
            // excludes tax. For example TotalPriceNet 1000 minus discount 100 with divisor 100
            // gives 9.00.
            if (IsTaxIncluded)
                result = (double)MoneyTools.PenniesToDecimal(TotalPriceNet - DiscountAmountTaxIncluded, order.CurrencyDivisor);
            else
                result = (double)MoneyTools.PenniesToDecimal(TotalPrice - DiscountAmount, order.CurrencyDivisor);

            return result;
        }

        /// <summary>
        /// Tax amount for one tax, reported only in VAT mode. Outside VAT mode, or when the tax is
        /// absent, it is 0.
        /// </summary>
        public double GetFiscalTaxTaxId(Order order, int taxId)
        {
            if (!order.IsVatMode) return 0;

            var tax = Taxes.FirstOrDefault(t => t.TaxId == taxId);

            if (tax == null) return 0;

            return Math.Round(tax.TaxAmount, (int) order.EnterpriseDecimalDigits);
        }

        /// <summary>
        /// Same result as GetFiscalTaxTaxId. Outside VAT mode the fiscal tax amount is always 0.
        /// </summary>
        public double GetFiscalTaxAmountByTaxId(Order order, int taxId)
        {
            if (order.IsVatMode)
            {
                var tax = Taxes.FirstOrDefault(t => t.TaxId == taxId);

                double taxAmount = tax?.TaxAmount ?? 0.0;

                return Math.Round(taxAmount, (int) order.EnterpriseDecimalDigits);
            }
            const double taxRateBD = 0;
            return taxRateBD;
        }

        /// <summary>
        /// In VAT mode the discount is summed from the per-tax rows. Otherwise it is the item-level
        /// discount amounts only, with check-level ones left out, converted from pennies.
        /// </summary>
        public double GetFiscalItemDiscountAmount(Order order)
        {
            if (order.IsVatMode)
            {
                return Taxes?.Sum(t => t.DiscountAmount) ?? 0;
            }
            return (double) MoneyTools.PenniesToDecimal(ItemLevelDiscountAmounts.Sum(d => d.Amount),
                order.CurrencyDivisor);
        }

        /// <summary>
        /// Outside VAT mode this returns the item-level discount sum, exactly as
        /// GetFiscalItemDiscountAmount does, not a price-based revenue.
        /// </summary>
        public double GetFiscalItemRevenueAmount(Order order)
        {
            if (order.IsVatMode)
            {   
                return Taxes?.Sum(t => t.ReceivedAmount) ?? 0;
            }
            return (double) MoneyTools.PenniesToDecimal(ItemLevelDiscountAmounts.Sum(d => d.Amount),
                order.CurrencyDivisor);
        }

        /// <summary>
        /// First discount id found, taking item-level discounts before check-level ones. It is 0
        /// when the item has no discount amounts.
        /// </summary>
        public int DiscountId
        {
            get
            {
                var discAmounts = GetAllDiscountAmounts();

                return discAmounts.Count > 0 ? discAmounts[0].DiscountId : 0;
            }
        }

        /// <summary>
        /// A new list on each call, item-level first. Changes to it do not touch the item's own
        /// lists.
        /// </summary>
        public List<ItemDiscountData> GetAllDiscountAmounts()
        {
            var discList = new List<ItemDiscountData>();

            discList.AddRange(ItemLevelDiscountAmounts);

            discList.AddRange(CheckLevelDiscountAmounts);

            return discList;
        }

        /// <summary>
        /// The check-level match wins over an item-level one with the same id. Returns null when
        /// neither list has it.
        /// </summary>
        public ItemDiscountData FindDiscountInfoAmountByDiscountId(int discountId)
        {
            var localDiscAmount = CheckLevelDiscountAmounts.FirstOrDefault(d => d.DiscountId == discountId);

            if (localDiscAmount != null) return localDiscAmount;

            localDiscAmount = ItemLevelDiscountAmounts.FirstOrDefault(d => d.DiscountId == discountId);

            return localDiscAmount;
        }

        /// <summary>
        /// iDiscIdx is not used. Returns the first check-level amount for the id, or 0 when there
        /// is none.
        /// </summary>
        public long GetCheckLevelDiscountAmount(long iDiscId, long iDiscIdx)
        {
            var localDiscAmount = CheckLevelDiscountAmounts.FirstOrDefault(d => d.DiscountId == iDiscId);

            if (localDiscAmount != null) return localDiscAmount.Amount;

            return 0;
        }

        /// <summary>
        /// Price level
        /// </summary>
        public int PriceLevel { get; set; }

        /// <summary>
        /// Quantity of the menu item
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// Unit price of the menu item
        /// </summary>
        public int Price { get; set; }

        /// <summary>
        /// Total price of the menu item
        /// </summary>
        public int TotalPrice
        {
            get
            {
                // Weighted items price by weight, not by quantity, rounding half away from zero.
                // For example Price 499 at weight 1.255 gives 626.245, which rounds to 626.
                if (!IsWeightedItem)
                    return Price * Quantity;
                var dAmount = Price * CalculateWeight();
                return (int)decimal.Round(dAmount, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Unit price of the menu item
        /// </summary>
        public int PriceNet { get; set; }

        /// <summary>
        /// Total price of the menu item
        /// </summary>
        public int TotalPriceNet
        {
            // Same weight rule as TotalPrice, applied to the net unit price.
            get
            {
                if (!IsWeightedItem)
                    return PriceNet * Quantity;
                var dAmount = PriceNet * CalculateWeight();
                return (int)decimal.Round(dAmount, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Always quantity times net price, even for weighted items, so it differs from
        /// TotalPriceNet when the item is weighed.
        /// </summary>
        public int TotalGrossRevenueAmount
        {
            get
            {
                return PriceNet * Quantity;
            }
        }

        public int TotalNetRevenue { get; set; }

        /// <summary>
        /// Unit Discount of the menu item
        /// </summary>
        public int DiscountAmount { get; set; }

        public int DiscountAmountTaxIncluded { get; set; }

        /// <summary>
        /// Unit Discount of the menu item exluded tax
        /// </summary>
        public int DiscountAmountNet { get; set; }

        /// <summary>
        /// Total unit price after obtaining D1 discount on the menu item
        /// </summary>
        public int TotalDiscountedPriceTaxIncluded
        {
            // Quantity is applied after the unit discount is taken from the gross unit price.
            get { return Quantity * (Price - DiscountAmount); }
        }

        /// <summary>
        /// Unit tax amount
        /// </summary>
        public int TaxAmount
        {
            get
            {
                // Unit tax is the gap between gross and net unit price, 0 when both are equal.
                return Price - PriceNet;
            }
        }

        public int TotalTaxAmount
        {
            get
            {
                return Quantity * TaxAmount;
            }
        }

        /// <summary>
        /// Flag to indicate that this is a hardcheck entry
        /// </summary>
        public bool IsHardCheck { get; set; }

        /// <summary>
        /// Flag to indicate that this items price is inclusive of taxes
        /// </summary>
        public bool IsTaxIncluded { get; set; }

        /// <summary>
        /// This applies to old split items
        /// </summary>
        public bool IsSplitItem { get; set; }

        /// <summary>
        /// Flag to indicate that this item was ordered by bar gun
        /// </summary>
        public bool IsOrderByBarGun { get; set; }

        /// <summary>
        /// Flag to indicate that this item is available to receive kitchen printer updates
        /// </summary>
        public bool IsPrinted { get; set; }

        /// <summary>
        /// Kitchen print state of the item. Standard print results for fired items. 
        /// NotHeld - Do not hold print. This item will go right through. 
        /// Held - Hold print for any Order Train based scenario
        /// Received - Fired items. Acknowledged by kps for printing.
        /// Complete - Item has been acknowledged as printed. Kds acknowledgement for printing.
        /// </summary>
        public KitchenPrintState KitchenPrintState { get; set; }

        /// <summary>
        /// Tracked apart from KitchenPrintState. IsKitchenHeld is true if either one is Held.
        /// </summary>
        public KitchenPrintState KitchenVideoState { get; set; }
        
        /// <summary>
        /// Flag to indicate if an item has been consumed by another cleared item
        /// </summary>
        public bool IsConsumed { get; set; }

        /// <summary>
        /// Flag that indicates if this menu item has been accepted for a return
        /// </summary>
        public bool IsReturn { get; set; }

        /// <summary>
        /// Determines if this item is void.
        /// </summary>
        public bool IsVoid { get { return VoidId > 0 && VoidId < 254; } }

        /// <summary>
        /// Holds the void reason for this validation
        /// </summary>
        public int VoidId { get; set; }

        /// <summary>
        /// Order state is checked before item state: a voided check beats an item void, and an item
        /// void beats a check refund. The item's return flag counts only when none of these apply.
        /// </summary>
        public OrderItemState State(Order order)
        {
            if (order.IsVoid)
                return OrderItemState.CheckVoid;

            if (IsVoid)
                return OrderItemState.Void;

            if (order.IsRefund)
                return OrderItemState.CheckRefund;

            if (IsReturn)
                return OrderItemState.Return;

            return OrderItemState.Normal;
        }

        /// <summary>
        /// Denotes where the Item came from reservations, third party applications so on..
        /// </summary>
        public int CheckTypeId { get; set; }
        /// <summary>
        /// Always kept between 1 and MaximumSeatId by the SeatId setter.
        /// </summary>
        private int _seatId;

        /// <summary>
        /// Used to hold the id of the seat number on the order item
        /// </summary>
        public int SeatId
        {
            get { return _seatId; }
            // Out-of-range seats fall back to seat 1 rather than throwing.
            set { _seatId = value < 1 || value > MaximumSeatId ? 1 : value; }
        }

        public bool IsWeightedItem { get; set; }
        public bool IsSale { get; set; }

        public bool IsMaxItemPrice { get; set; }

        public int QuanityPreSplitItems { get; set; }

        private int _courseId;

        /// <summary>
        /// Used to hold the course number on the order item
        /// </summary>
        public int CourseId
        {
            get
            {
                return _courseId;
            }
            set
            {
                // Values below 1 become course 1. There is no upper bound.
                _courseId = value < 1 ? 1 : value;
            }
        }

        /// <summary>
        /// Weight stored in thousandths, so 1255 means 1.255.
        /// </summary>
        public int WeightNoDecimals { get; set; }

        /// <summary>
        /// Weighted Item base price.
        /// </summary>
        public decimal WeightedItemBasePrice
        {
            get
            {
                    // Returns 0 when the weight is 0, which avoids a division by zero.
                    return WeightNoDecimals == 0 ? decimal.Zero : Price / CalculateWeight();
            }
        }

        /// <summary>
        /// BIG_aWeightQtyIdxNoDecs
        /// </summary>
        public decimal CalculateWeight()
        {
            return (decimal)WeightNoDecimals/1000M;
        }

        /// <summary>
        /// IT_nWeightQty
        /// </summary>
        public void SetNoDecimalWeight(decimal weight, decimal tareWeight)
        {
            // Tare is subtracted and the result scaled to thousandths. The cast truncates, so
            // 1.2559 becomes 1255.
            var weightVal = (weight - tareWeight) * 1000;
            WeightNoDecimals = (int)weightVal;
        }

        /// <summary>
        /// SL_cSkuQty
        /// </summary>
        public short SkuQuantity { get; set; }

        /// <summary>
        /// SL_cSkuNb
        /// </summary>
        public string SkuNumber { get; set; }

        /// <summary>
        /// SL_cDesc
        /// </summary>
        public string Description { get; set; }

        public string OpenItemName
        {
            get
            {
                // Text of the first instruction marked as the item name. Null when there are none
                // or none is marked.
                return SpecialInstructions.Count == 0 ? null : SpecialInstructions.FirstOrDefault(s => s.IsItemName)?.Text;
            }
        }

        /// <summary>
        /// For displaying purposes only, use IsTaxIncluded to calculate the price
        /// </summary>
        public bool IsTaxRemoved { get; set; }

        /// <summary>
        /// Determines if Menu Item has already been autoAppliedDiscount 
        /// so there is no need to reapply it during offline
        /// </summary>
        public bool IsDiscountReduced { get; set; }

        public int RevenuePriceGratuityIncluded { get; set; }

        public int UnitPriceGratuityIncluded { get; set; }

        /// <summary>
        /// CC_Gratuity
        /// </summary>
        public bool IsGratuityIncluded { get; set; }

        /// <summary>
        /// OpenItemName, Extended OpenItemData
        /// </summary>
        public List<OrderSpecialInstruction> SpecialInstructions { get; set; }

        public short PackageId { get; set; }

        public bool IsInPackage
        {
            get
            {
                return Package != null;
            }
        }

        public short SelectionGroupId { get; set; }

        public int OverrideEmployeeId { get; set; }

        public short RoundId { get; set; }

        public long ManualEnteredPrice { get; set; }

        public bool IsKitchenPrint { get; set; }

        public bool HideOnReceipt { get; set; }

        public const int MaximumSeatId = 25;

        private const int ITEM_MAX_NUM_DISCS = 16;

        public bool IsPromptForPrice { get; set; }

        public bool IsPriceOverridden { get; set; }

        public bool IsRestricted { get; set; }
        
        public bool AutoSendToKitchen { get; set; }

        public bool IsSendToInventoryInterface { get; set; }
        
        public bool IsSplitAllItems { get; set; }

        public bool ItemLockOutPeriod { get; set; }

        public byte NumberOfSplits { get; set; }

        public int ReorderEmployeeId { get; set; }

        public int QcDimID { get; set; }

        public bool IsKitchenHeld
        {
            get
            {   
                return KitchenPrintState == KitchenPrintState.Held || KitchenVideoState == KitchenPrintState.Held;
            }
        }
        
        public int PromotionId { get; set; }
        
        public int CostAmount { get; set; }

        public int QuantityCategoryId { get; set; }
        
        public int ActualItemPrice { get; set; }

        private const int DISC_TYPE_ITEM = 1;

        private const int DISC_TYPE_CHECK = 2;

        /// <summary>
        /// Pushes one kitchen state down to the item, its package video state, its modifiers and
        /// every attached instruction, and clears IsKitchenPrint.
        /// </summary>
        public void UpdateKitchenState(KitchenPrintState state)
        {
            //update all the relevant information as part of order item
            KitchenVideoState = KitchenPrintState = state;
            
            IsKitchenPrint = false;

            if (Package != null)
                Package.KitchenVideoState = state;

            foreach (var itemModifier in Modifiers)
            {
                // A modifier has only a print state, so its video state is not set here.
                itemModifier.KitchenPrintState = state;

                foreach (var instruction in itemModifier.SpecialInstructions)
                    instruction.KitchenPrintState = instruction.KitchenVideoState = state;
                
            }

            foreach (var instruction in SpecialInstructions)
                instruction.KitchenPrintState = instruction.KitchenVideoState = state;
        }
    }
}
