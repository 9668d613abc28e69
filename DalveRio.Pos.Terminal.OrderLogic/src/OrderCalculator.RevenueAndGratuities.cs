/*
 * Rebuilds an order's per-revenue-category totals from its items and then derives the order's
 * gratuities and service charges from those totals. AddUpdateRevenue walks the non-void items and
 * splits each into either tax-included or regular amounts, discount and tax, and adds them to the
 * matching Revenue entry. When inclusive gratuity mode is on, it also strips the inclusive
 * gratuity out of each item price and sums it per gratuity id in giGratInclAmt and
 * giSvcChgInclAmt. AddUpdateGratuities reads the Revenue entries that AddUpdateRevenue builds as
 * the basis for open-percent, percentage, fixed check and per-cover amounts. Both methods reject
 * orders in Recalling status, and refund orders flip amount signs through a -1 multiplier.
 */
#region USING_DIRECTIVES
using System;
using System.Collections.Generic;
using System.Linq;


using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;

using Gratuity = DalveRio.Pos.Terminal.Transactions.Financial.Gratuity;
#endregion

namespace DalveRio.Pos.Terminal.OrderLogic
{
    public partial class OrderCalculator
    {
        #region PUBLIC METHODS

        #region Revenuie and Tax

        /// <summary>
        /// Clears order.Revenues and re-accumulates it item by item, also writing net prices,
        /// discount amounts and gratuity-included prices back onto each OrderItem and pushing sales
        /// and discount figures to seat data through SetSeatRawData.
        /// </summary>
        private void AddUpdateRevenue(Order order)
        {
            // Checked before any state is touched, so a recalling order leaves revenues and the
            // inclusive-gratuity dictionaries as they were.
            if (order.Status == OrderStatus.Recalling)
                throw new ArgumentException("Check recalling");

            // Fresh dictionaries on every call keep inclusive amounts from an earlier pass from
            // being added again; each maps a gratuity id to the inclusive amount summed across all
            // items.
            this.giGratInclAmt = new Dictionary<int, int>();
            this.giSvcChgInclAmt = new Dictionary<int, int>();

            // Clear and re-accumulate all item amounts.
            order.Revenues.Clear();

            // These working values are declared once for the whole loop; the per-item ones are
            // reset at the top of each iteration because the revenue sums after the branch add
            // them unconditionally.
            var iItemUnitAmt = 0;
            var iItemDiscountAmt = 0;

            // Flag to determine if tax calculated by Tax-Included formula
            var bTaxIncluded = false;

            int iTaxIncludedUnitPrice = 0;
            double dTaxIncludedUnitPriceNegation = 0;
            int iItemTotalAmt = 0, iUnitPriceRounds = 0;
            int iItemDiscountAdjust = 0;
            // Multiplies item totals and later the discount totals so that a refund produces
            // negative revenue.
            int iChkAmtSign = order.IsRefund ? -1 : 1;
            var iTaxIncluedSum = 0;
            var iTaxIncluedDiscount = 0;
            var iTaxIncluedTaxDiscount = 0;
            var iTaxItemTotalAmt = 0;
            var iItemDiscountAmtTaxInclud = 0;

            // Read once here; the same flag decides whether the check-type gratuity lists are
            // loaded and whether the inclusive gratuity block runs.
            var bGratuityIncMode = GetGratInclModeFlag();

            List<CheckTypeGratuityRevenue> lCheckTypeGratuityRevenues = null;
            List<CheckTypeGratuityRevenueCode> lCheckTypeGratuityRevenueCodes = null;

            // The lists stay null when the mode is off; they are only read inside the block that
            // is guarded by the same flag.
            if (bGratuityIncMode)
            {
                lCheckTypeGratuityRevenues = _configurationProvider.GetCheckTypeGratuityRevenues(_terminalAttributes).Where(c => c.CheckTypeId == order.CheckTypeId).ToList();
                lCheckTypeGratuityRevenueCodes = _configurationProvider.GetCheckTypeGratuityRevenueCodes(_terminalAttributes).Where(g => g.CheckTypeId == order.CheckTypeId).ToList();
            }

            // Loop thru items, fill 'Revenue' by collating by Category Id
            for (int i = 0; i < order.Items.Count; i++)
            {
                OrderItem item = order.Items[i];

                // Voided items add nothing to revenue, discount, tax or seat data.
                if (item.IsVoid)
                    continue;

                Item itemCfg = _configurationProvider.GetItemById(_terminalAttributes, item.Id);

                // Without these resets, a tax-included item followed by a regular item would carry
                // its tax-included sums into the regular item's revenue updates.
                iItemUnitAmt = 0;
                iItemTotalAmt = 0;
                iUnitPriceRounds = 0;

                iTaxIncluedSum = 0;
                iTaxIncluedDiscount = 0;
                iTaxIncluedTaxDiscount = 0;
                iTaxItemTotalAmt = 0;

                iItemDiscountAmt = 0;
                iItemDiscountAmtTaxInclud = 0;

                iTaxIncludedUnitPrice = 0;

                // Get or add category and subtotals for the item's category
                var newRevenue = order.Revenues.FirstOrDefault(r => r.Id == item.RevenueCategoryId);

                // The first item of a category creates its Revenue entry. The category must exist
                // in configuration, otherwise categoryConfig is null and reading its RevenueGroup
                // throws.
                if (newRevenue == null)
                {
                    RevenueCategory categoryConfig = _configurationProvider.GetRevenueCategories(_terminalAttributes).FirstOrDefault(r => r.Id == item.RevenueCategoryId);

                    RevenueGroup groupType = categoryConfig.RevenueGroup;

                    // The configured RevenueGroup is converted to RevenueGroupType through its
                    // byte value.
                    newRevenue = new Revenue { RevenueGroup = (RevenueGroupType)(byte)groupType, Id = categoryConfig.Id };

                    order.Revenues.Add(newRevenue);
                }

                double dTaxRate;
                // Both branches set dTaxRate, and it is read after the branch to decide whether
                // the item counts as non-taxed revenue.
                bTaxIncluded = UseTaxIncluded(order, item);
                bool bDiscountAllocated = item.DiscountId != 0;

                //Tax-Included calculation
                if (bTaxIncluded)
                {
                    // Tax-included path, traced for price 1080, quantity 2, tax 0.08 and discount
                    // 216: CalcTaxInclPrice gives (2160-216)/1.08=1800, plus 216 is 2016, divided
                    // by 2 is 1008. PriceNet becomes 1008, iTaxIncluedSum is 72 and
                    // iTaxIncluedDiscount is 144.
                    int iItemGrossAmt = item.TotalPrice;
                    // The +0.5 or -0.5 offset follows the sign of the price, so the (int)
                    // truncation below rounds half away from zero for both sales and
                    // negative-priced items.
                    dTaxIncludedUnitPriceNegation = item.Price >= 0 ? 0.5 : -0.5;
                    dTaxRate = GetItemTaxRate(order, item, itemCfg);
                    iItemDiscountAmt = bDiscountAllocated ? CalculateDiscount(order, item, i, false) : 0;
                    iTaxIncludedUnitPrice = CalcTaxInclPrice(item.Price, item.Quantity, iItemDiscountAmt, dTaxRate);
                    item.PriceNet = iTaxIncludedUnitPrice;
                    iTaxIncluedSum = item.Price - iTaxIncludedUnitPrice;
                    iTaxIncluedDiscount = iTaxIncluedSum * item.Quantity;
                    // Read after PriceNet has been set, then signed for refunds; this figure is
                    // what feeds RevenueAmountTaxIncluded.
                    iTaxItemTotalAmt = item.TotalPriceNet;
                    iTaxItemTotalAmt *= iChkAmtSign;

                    // Starts from the gross item total and, when a discount applies, subtracts it
                    // to get the discounted tax-included amount.
                    iItemDiscountAdjust = iItemGrossAmt;
                    if (bDiscountAllocated)
                    {
                        // Integer division truncates the per-unit discount. The item is flagged as
                        // fully discount-reduced only when the whole discount equals the unit
                        // price minus that truncated unit discount.
                        int unitDiscountAmt = iItemDiscountAmt / item.Quantity;
                        int iTaxIncludedRoundDiff = item.Price - unitDiscountAmt;
                        iItemDiscountAdjust -= iItemDiscountAmt;
                        // Tax portion of the discounted tax-included amount
                        iTaxIncluedTaxDiscount = iItemDiscountAdjust - (int)(iItemDiscountAdjust / (1 + dTaxRate) + dTaxIncludedUnitPriceNegation);
                        iItemDiscountAmtTaxInclud = iItemDiscountAmt;
                        item.DiscountAmountTaxIncluded = iItemDiscountAmtTaxInclud;
                        item.DiscountAmountNet = item.DiscountAmountTaxIncluded;
                        item.DiscountAmount = iItemDiscountAmt;
                        // Records the item's discount against its seat under the discount
                        // attribute.
                        SetSeatRawData(item.SeatId, (int)eSeatDataAttributes.nSeatAttrDiscAmt, iItemDiscountAmt, 0, 0);

                        if (iItemDiscountAmt == iTaxIncludedRoundDiff)
                            item.IsDiscountReduced = true;
                    }
                }
                else
                {
                    // Regular (tax-added) path: the signed item total is the revenue figure, and
                    // iUnitPriceRounds is the basis that the regular tax is computed on after the
                    // branch.
                    dTaxRate = GetItemTaxRate(order, item, itemCfg);
                    iItemTotalAmt = item.TotalPrice * iChkAmtSign;
                    iItemUnitAmt *= item.Quantity;
                    item.PriceNet = item.Price;
                    iUnitPriceRounds = iItemTotalAmt;

                    if (bDiscountAllocated)
                    {
                        iItemDiscountAmt = CalculateDiscount(order, item, i, false);
                        // The discount is compared with the signed total, so a discount that
                        // covers the whole item sets IsDiscountReduced.
                        if (iItemDiscountAmt == iItemTotalAmt)
                            item.IsDiscountReduced = true;

                        // Unless the GratuityCalcIncludeDiscount option is set, the discount is
                        // taken out of iUnitPriceRounds, which is the basis for
                        // RevenueTaxAmountRegular below.
                        if (!CFG_GetTermOptFlag(TerminalOptionValue.GratuityCalcIncludeDiscount)) // Gratuity calc only subtotal ( Default )
                            iUnitPriceRounds = iItemTotalAmt - iItemDiscountAmt;

                        item.DiscountAmount = iItemDiscountAmt;
                        item.DiscountAmountTaxIncluded = iItemDiscountAmt;
                        item.DiscountAmountNet = item.DiscountAmountTaxIncluded;
                        SetSeatRawData(item.SeatId, (int)eSeatDataAttributes.nSeatAttrDiscAmt, iItemDiscountAmt, 0, 0);
                    }

                    // Gratuity logic
                    if (bGratuityIncMode)
                    {
                        var itemPrice = item.Price;
                        var unitDiscountAmt = 0;
                        double dUnitDiscount;

                        // Only a positive discount is spread per unit. Example: discount 250 over
                        // quantity 3 gives 83.33+0.5, which truncates to 83.
                        if (iItemDiscountAmt > 0)
                        {
                            dUnitDiscount = iItemDiscountAmt;
                            unitDiscountAmt = (int)(dUnitDiscount / item.Quantity + (itemPrice >= 0 ? 0.5 : -0.5)); // eliminate quantity
                        }
                        else
                            unitDiscountAmt = 0;
                        // giTaxIncludedAmt holds one gratuity's amount for this item, while
                        // gratuityIncludedAmt sums all inclusive gratuities and service charges
                        // that apply to the item.
                        int giTaxIncludedAmt = 0;
                        int gratuityIncludedAmt = 0;
                        bool bCategoryApplies = false;

                        // Only the check type's gratuity entries for this item's revenue category
                        // are considered.
                        foreach (CheckTypeGratuityRevenue ctGratRev in lCheckTypeGratuityRevenues.Where(c => c.RevenueCategoryId == item.RevenueCategoryId))
                        {
                            // First throws if the configured gratuity id or its category is
                            // missing from configuration.
                            var gratuityCfg = _configurationProvider.GetGratuities(_terminalAttributes).First(g => g.Id == ctGratRev.GratuityId);

                            // Retrieve related gratuity category for the gratuity
                            GratuityCategory gratuityCatCfg = _configurationProvider.GetGratuityCategories(_terminalAttributes).First(c => c.Id == gratuityCfg.CategoryId);

                            bool categoryApplies = false;

                            // The cover count must lie within the inclusive min..max range, or
                            // this gratuity is skipped for the item.
                            if (order.CoverCount < gratuityCfg.CoverThresholdMinimum || order.CoverCount > gratuityCfg.CoverThresholdMaximum)
                                continue; // Thresholds not within range, does not apply

                            // Service charges and gratuities are checked against separate removal
                            // flags and open amounts; an open amount set on the order replaces
                            // every inclusive amount of that kind.
                            if (gratuityCatCfg.IsServicesCharge)
                            {
                                if (gratuityCfg.IsInclusive == false)
                                    continue; // Only interested in inclusive

                                // Skip if gratuity is removable and has been removed from the order,
                                // or an open amount is set
                                if ((gratuityCfg.IsRemovable && order.IsServiceChargeRemoved) || order.OpenServiceChargeAmount != 0)
                                    continue;
                            }
                            else
                            {
                                if (gratuityCfg.IsInclusive == false)
                                    continue; // Only interested in inclusive

                                // Skip if gratuity is removable and has been removed from the order,
                                // or an open amount is set
                                if ((gratuityCfg.IsRemovable && order.IsGratuityRemoved) || order.OpenGratuityAmount != 0)
                                    continue;
                            }

                            // With no revenue-code entry for the gratuity, categoryApplies stays
                            // false and the gratuity adds nothing for this item.
                            CheckTypeGratuityRevenueCode ctGratRevCode = lCheckTypeGratuityRevenueCodes.FirstOrDefault(r => r.CheckTypeId == order.CheckTypeId && r.GratuityId == ctGratRev.GratuityId);

                            if (ctGratRevCode != null)
                            {
                                // Because the loop already filters on the item's category, the
                                // category comparison in the else branch holds for every entry
                                // that reaches it.
                                if (ctGratRevCode.RevenueCategoryCode == CheckTypeGratuityRevenueCodeType.All)
                                    categoryApplies = true;
                                else
                                {
                                    if (item.RevenueCategoryId == ctGratRev.RevenueCategoryId)
                                        categoryApplies = true;
                                }
                            }

                            if (categoryApplies)
                            {
                                // The gratuity is extracted per unit from the list price, or from
                                // the price less the unit discount when IsCalculationOnGrossAmount
                                // is false.
                                int calcBasis = itemPrice;

                                if (!gratuityCfg.IsCalculationOnGrossAmount)
                                    calcBasis -= unitDiscountAmt;

                                // Takes out the portion of an inclusive price that belongs to the
                                // gratuity. Example: price 1100 at rate 0.10 gives
                                // 1100-1100/1.1=100 per unit, rounded to a unit of 1 with the
                                // gratuity's RoundType.
                                double units = calcBasis - calcBasis / (1 + gratuityCfg.RateAsDecimal); // Unit gratuity amount
                                int unitGratuity = MoneyTools.CalculateRoundAmount(units, 1, gratuityCfg.RoundType);

                                giTaxIncludedAmt = unitGratuity * item.Quantity;

                                // The per-gratuity totals build up across all items of the order
                                // and are kept in the instance dictionaries after this method
                                // returns.
                                if (gratuityCatCfg.IsServicesCharge)
                                {
                                    if (!this.giSvcChgInclAmt.ContainsKey(ctGratRev.GratuityId))
                                        this.giSvcChgInclAmt.Add(ctGratRev.GratuityId, giTaxIncludedAmt);
                                    else
                                        this.giSvcChgInclAmt[ctGratRev.GratuityId] += giTaxIncludedAmt;
                                }
                                else
                                {
                                    if (!this.giGratInclAmt.ContainsKey(ctGratRev.GratuityId))
                                        this.giGratInclAmt.Add(ctGratRev.GratuityId, giTaxIncludedAmt);
                                    else
                                        this.giGratInclAmt[ctGratRev.GratuityId] += giTaxIncludedAmt;
                                }

                                gratuityIncludedAmt += giTaxIncludedAmt;

                                bCategoryApplies = true;
                            } //if (categoryApplies)
                        } // foreach (CheckTypeGratuityRevenue ctGratRev in lCheckTypeGratuityRevenues.Where(c => c.RevenueCategoryId == item.RevenueCategoryId))

                        // Revenue then excludes the inclusive gratuity. Example: price 1100,
                        // quantity 2 and inclusive amount 200 gives (2200-200)=2000, negated for a
                        // refund. The gross figure used here is price times quantity, not
                        // TotalPrice.
                        if (gratuityIncludedAmt != 0)
                            iItemTotalAmt = ((itemPrice * item.Quantity) - gratuityIncludedAmt) * iChkAmtSign;

                        if (bCategoryApplies)
                        {

                            // This is stored in tray item database row
                            item.RevenuePriceGratuityIncluded = iItemTotalAmt;
                            // The unit price is the truncated magnitude of total/quantity, given
                            // the sign of the list price. A refund total of -2000 over 2 units of
                            // a positive price therefore stores 1000.
                            int signedGrtIncludedPrice = Math.Abs(iItemTotalAmt / item.Quantity);

                            if (itemPrice < 0)
                                signedGrtIncludedPrice = -signedGrtIncludedPrice;

                            item.UnitPriceGratuityIncluded = signedGrtIncludedPrice;

                            item.IsGratuityIncluded = true;
                        }
                        else
                        {
                            // Clears values left from an earlier pass when no inclusive gratuity
                            // applies to the item any more.
                            item.IsGratuityIncluded = false;
                            item.RevenuePriceGratuityIncluded = 0;
                            item.UnitPriceGratuityIncluded = 0;
                        }
                    } // if (gratuityIncMode)

                } //if (bTaxIncluded)  .. else block

                // A zero tax rate sends the item's after-discount amount to non-taxed revenue,
                // using the discounted gross for tax-included items and total minus discount for
                // regular ones.
                if (0d == dTaxRate)
                {
                    if (bTaxIncluded)
                        newRevenue.NetNonTaxedRevenueAmount += iItemDiscountAdjust;
                    else
                        newRevenue.NetNonTaxedRevenueAmount += iItemTotalAmt - iItemDiscountAmt;
                }

                // Update sums for this revenue category
                newRevenue.RevenueAmountRegular += iItemTotalAmt;

                // Seat sales are reported here with the regular total, and reported again below
                // under the same attribute with the tax-included figures.
                SetSeatRawData(item.SeatId, (int)eSeatDataAttributes.nSeatAttrSalesAmt, iItemTotalAmt, 0, 0);
                // Restricted items are also tallied under the dedicated RESTRICTED_SEAT_NUM seat.
                if (RestrictedItem(itemCfg))
                {
                    SetSeatRawData(RESTRICTED_SEAT_NUM, (int)eSeatDataAttributes.nSeatAttrSalesAmt, iItemTotalAmt, 0, 0);
                }

                // Only discounted tax-included items contribute. For regular items both operands
                // are zero, because they are reset per item.
                newRevenue.DiscountTaxAmountTaxIncluded += bDiscountAllocated ? iTaxIncluedDiscount - iTaxIncluedTaxDiscount : 0;

                newRevenue.RevenueAmountTaxIncluded += iTaxItemTotalAmt;
                // Tax is rounded per item with the check type's basis and rounding type. For
                // tax-included items iUnitPriceRounds is zero, so they add the rounding of zero
                // here.
                newRevenue.RevenueTaxAmountRegular += MoneyTools.CalculateRoundAmount(iUnitPriceRounds * dTaxRate, _checkTypeCfg.RoundBasis, _checkTypeCfg.RoundType);

                // The discount goes to exactly one bucket, depending on the tax path the item
                // took.
                if (bTaxIncluded)
                    newRevenue.DiscountAmountTaxIncluded += iItemDiscountAmtTaxInclud;
                else
                    newRevenue.DiscountAmountRegular += iItemDiscountAmt;

                // The assignment inside the expression signs iTaxIncluedDiscount for refunds
                // before adding it. The seat call below then reuses that signed value.
                newRevenue.RevenueTaxAmountTaxIncluded += iTaxIncluedDiscount = iTaxIncluedDiscount * iChkAmtSign;

                SetSeatRawData(item.SeatId, (int)eSeatDataAttributes.nSeatAttrSalesAmt, iTaxItemTotalAmt + iTaxIncluedDiscount, 0, 0);
                if (RestrictedItem(itemCfg))
                {
                    SetSeatRawData(RESTRICTED_SEAT_NUM, (int)eSeatDataAttributes.nSeatAttrSalesAmt, iTaxItemTotalAmt + iTaxIncluedDiscount, 0, 0);
                }
            } //  for (int i = 0; i < order.Items.Count; i++)

            // Apply amount signing to revenue
            foreach (Revenue revenue in order.Revenues)
            {
                // Discount totals were added unsigned per item, so they are signed once here. The
                // other revenue amounts were already signed item by item.
                revenue.DiscountTaxAmountTaxIncluded *= iChkAmtSign;

                revenue.DiscountAmountTaxIncluded *= iChkAmtSign;
                revenue.DiscountAmountRegular *= iChkAmtSign;
            }
        }

        /// <summary>
        /// Calculates the tax-included price for a unit of an item (with tax included)
        /// based on the discounted amount and provided tax rate
        /// </summary>
        /// <param name="iUnitPrice">The price of the item</param>
        /// <param name="iDiscountAmt">Amount of tray item discount</param>
        /// <param name="iQuantity">Quantity of tray item</param>
        /// <param name="dTaxRate">The tax rate as a decimal (6% = .06)</param>
        /// <returns>The tax-included unit price</returns>
        private int CalcTaxInclPrice(int iUnitPrice, int iQuantity, int iDiscountAmt, double dTaxRate)
        {
            // Integer gross minus discount is divided by (1+rate) in floating point. The discount
            // is then added back undiscounted before spreading over the quantity, so the quantity
            // must be non-zero. Example: 1000×3 with no discount at 0.25 gives 3000/1.25/3=800.
            double dPrice = ((iUnitPrice * iQuantity - iDiscountAmt) / (1 + dTaxRate));
            dPrice += iDiscountAmt;
            dPrice /= iQuantity;   // eliminate quantity

            // Rounded to a whole unit, so the net unit price is an integer amount.
            return MoneyTools.CalculateRoundAmount(dPrice, 1, RoundingType.Round);
        }

        #region Gratuity

        /// <summary>
        /// Adds or updates gratuities to the order based on the threshold
        /// </summary>
        /// <param name="order">The Order to add gratuity to</param>
        private void AddUpdateGratuities(Order order, long theItemIndex = 0)
        {
            // Same recalling guard as the revenue pass; nothing on the order is changed when it
            // throws.
            if (order.Status == OrderStatus.Recalling)
                throw new ArgumentException("Order statis is recalling.");

            // Zero out the gratuity and servicecharge amounts
            order.Gratuities.ZeroAmounts(order);
            // Existing gratuity and service-charge entries are zeroed first, so the basis and
            // amount accumulations below start from the state ZeroAmounts leaves.
            order.ServiceCharges.ZeroAmounts(order);

            // Create a lists of all associated gratuities (gratuities and service charges)
            List<Gratuity> lOrderGratuities = new List<Gratuity>();
            lOrderGratuities.AddRange(order.Gratuities);
            lOrderGratuities.AddRange(order.ServiceCharges);

            // Each revenue-code entry for this check type drives one pass of the main loop below.
            List<CheckTypeGratuityRevenueCode> lCheckTypeGratuityRevCodes = _configurationProvider.GetCheckTypeGratuityRevenueCodes(_terminalAttributes).Where(g => g.CheckTypeId == order.CheckTypeId).ToList();

            Revenue revCategory;
            Gratuity gratuity;

            // Determine if gratuity/tax calculations should be for refund use using negative values
            int isRefund = order.IsRefund ? -1 : 1;

            // Set when the order has no revenue categories, so fixed check and cover amounts are
            // computed against an empty default revenue instead.
            bool bNonTenderedPaymentByLocal = false;

            // Local variables
            Revenue defaultRevenue;

            // Open percentages are stored as integers scaled by 10000; for example, 1500 becomes
            // 0.15 below.
            int iPercentGratuityBasisAmt = order.OpenGratuityPercent;
            int iPercentServCgratuityBasisAmt = order.OpenServiceChargePercent;

            #region CALCULATE AND SETUP PERCENTAGE GRATUITY
            // Add related subtotal percentage gratuity
            if (iPercentGratuityBasisAmt > 0 || iPercentServCgratuityBasisAmt > 0)
            {
                // This terminal option aborts the whole calculation with an exception.
                if (CFG_GetTermOptFlag(TerminalOptionValue._1220_SVCCG_PAYABLE_API))	// Page 18.1-14
                {
                    throw new InvalidCheckOrderOperation("Terminal Option 1220 not supported.");
                }

                // The basis starts from subtotal (taxed + semi taxed + non taxed)
                long subTotalAmount;
                double dOpenGratuityPercent, dOpenGrautityAmt;

                if (iPercentGratuityBasisAmt > 0)
                {
                    // The subtotal type passed is 3 when the contrary-subtotal option for
                    // gratuities is set, and 2 otherwise.
                    subTotalAmount = GetSubtotAmount(order, (CFG_GetTermOptFlag(TerminalOptionValue.GratuityCalcContrarySubtotal) ? 3 : 2), 0);

                    dOpenGratuityPercent = (double)(iPercentGratuityBasisAmt / 10000.0);
                    // Example: a subtotal of 4000 at 0.15 gives an open gratuity of 600 after
                    // rounding to a unit.
                    dOpenGrautityAmt = subTotalAmount * dOpenGratuityPercent;
                    order.OpenGratuityAmount = MoneyTools.CalculateRoundAmount(dOpenGrautityAmt, 1, RoundingType.Round);

                    // The open gratuity is filed under the configured gratuity with id
                    // CHECK_SUBTOT_TYPE_BREAKAGE; First throws if it is not configured.
                    var gratuityCfg = _configurationProvider.GetGratuities(_terminalAttributes).First(g => g.Id == OrderCalculator.CHECK_SUBTOT_TYPE_BREAKAGE);

                    GratuityCategory gratuityCatCfg = _configurationProvider.GetGratuityCategories(_terminalAttributes).First(gc => gc.Id == gratuityCfg.CategoryId);

                    // The entry from FindElseAdd has its amount overwritten with the open amount
                    // along with its allocation settings.
                    gratuity = order.Gratuities.FindElseAdd(gratuityCatCfg, gratuityCfg);
                    gratuity.Amount = order.OpenGratuityAmount;
                    gratuity.AllocateType = (GratuityAllocationType)gratuityCfg.AllocateType;
                    gratuity.AllocatedEmployeeId = GetGratAllocEmpId(order, gratuityCfg);
                }

                // Mirrors the open gratuity steps for service charges, using the service-charge
                // option and the CHECK_SUBTOT_TYPE_TAX_GRAND gratuity id.
                if (iPercentServCgratuityBasisAmt > 0)
                {
                    subTotalAmount = GetSubtotAmount(order, (CFG_GetTermOptFlag(TerminalOptionValue.ServiceChargeCalcContrarySubtotal) ? 3 : 2), 0);

                    dOpenGratuityPercent = (double)(iPercentServCgratuityBasisAmt / 10000.0);
                    dOpenGrautityAmt = subTotalAmount * dOpenGratuityPercent;
                    order.OpenServiceChargeAmount = MoneyTools.CalculateRoundAmount(dOpenGrautityAmt, 1, RoundingType.Round);

                    var gratuityCfg = _configurationProvider.GetGratuities(_terminalAttributes).First(g => g.Id == OrderCalculator.CHECK_SUBTOT_TYPE_TAX_GRAND);

                    GratuityCategory gratuityCatCfg = _configurationProvider.GetGratuityCategories(_terminalAttributes).First(gc => gc.Id == gratuityCfg.CategoryId);

                    gratuity = order.ServiceCharges.FindElseAdd(gratuityCatCfg, gratuityCfg);
                    gratuity.Amount = order.OpenServiceChargeAmount;
                    gratuity.AllocateType = (GratuityAllocationType)gratuityCfg.AllocateType;
                    gratuity.AllocatedEmployeeId = GetGratAllocEmpId(order, gratuityCfg);
                }
            }
            #endregion

            #region CALCULATE AND SETUP TENDER SERVICE CHARGE GRATUITY
            // Add gratuity for tenders that have a service charge gratuity
            // associated with them
            var surchargeGratuity = _configurationProvider.GetTenderGratuity(_terminalAttributes);

            // When a tender gratuity is configured, TenderGratuity is replaced on each call with
            // the sum of all payments' surcharge amounts. When none is configured, the existing
            // value is left untouched.
            if (surchargeGratuity != null)
            {
                GratuityCategory gratuityCatCfg = _configurationProvider.GetGratuityCategories(_terminalAttributes).First(gc => gc.Id == surchargeGratuity.CategoryId);

                order.TenderGratuity = new Gratuity
                {
                    Id = surchargeGratuity.Id,
                    CategoryId = gratuityCatCfg.Id,
                    IsServiceCharge = gratuityCatCfg.IsServicesCharge,
                    IsPayout = surchargeGratuity.IsPayoutAtTerminal,
                    Amount = order.Payments.Sum(p => p.SurchargeAmount)
                };
            }
            #endregion

            // Empty revenue used when no order revenue applies
            defaultRevenue = new Revenue();

            // Checked once, before the loop, so it applies to every revenue-code entry.
            if (order.Revenues.Count == 0) bNonTenderedPaymentByLocal = true;

            // loop thru configured ctGratRevCategories elements
            foreach (CheckTypeGratuityRevenueCode ctGratRevCode in lCheckTypeGratuityRevCodes)
            {
                // First throws if the configured gratuity or its category is missing.
                var gratuityCfg = _configurationProvider.GetGratuities(_terminalAttributes).First(g => g.Id == ctGratRevCode.GratuityId);

                GratuityCategory gratuityCatCfg = _configurationProvider.GetGratuityCategories(_terminalAttributes).First(gc => gc.Id == gratuityCfg.CategoryId);

                var revCatIds = new List<int>();

                bool useStaticItems = false;

                // All takes every category present on the order. Selected takes the configured
                // categories for this gratuity, which may include categories the order lacks;
                // those are skipped inside the loop.
                if (ctGratRevCode.RevenueCategoryCode == CheckTypeGratuityRevenueCodeType.All)
                {   // For all of revenue categories
                    foreach (Revenue revenue in order.Revenues)
                        revCatIds.Add(revenue.Id);
                }
                else if (ctGratRevCode.RevenueCategoryCode == CheckTypeGratuityRevenueCodeType.Selected)
                {
                    IEnumerable<int> revCategoryIds = _configurationProvider.GetCheckTypeGratuityRevenues(_terminalAttributes).Where(r => r.CheckTypeId == order.CheckTypeId && r.GratuityId == ctGratRevCode.GratuityId).Select((CheckTypeGratuityRevenue r) => (int)r.RevenueCategoryId);

                    revCatIds.AddRange(revCategoryIds);
                }

                // 'No Revenue' items check
                if (revCatIds.Count == 0)
                    useStaticItems = true;

                // Check payment(s) applied to the check for Check and Cover Amounts
                if (bNonTenderedPaymentByLocal | useStaticItems)
                {
                    // We need to retrieve gratuity if gratuity contains fixed gratuity amount setting
                    if (gratuityCfg.CheckAmount != 0 || gratuityCfg.CoverAmount * order.CoverCount != 0)
                    {
                        // When a fixed check or cover amount exists, the list is replaced by a
                        // single placeholder so the loop runs exactly once. That id is never
                        // looked up, because the same condition selects defaultRevenue.
                        revCatIds.Clear();

                        revCatIds.Add(1);
                    }
                }

                // Checked for every revenue code, so the option aborts here even when no open
                // percent was set.
                if (CFG_GetTermOptFlag(TerminalOptionValue._1220_SVCCG_PAYABLE_API))
                {
                    throw new InvalidCheckOrderOperation("Terminal Option 1220 not supported.");
                }

                for (int j = 0; j < revCatIds.Count; j++)
                {
                    int revCatId = revCatIds[j];

                    if (bNonTenderedPaymentByLocal | useStaticItems)
                        revCategory = defaultRevenue;
                    else
                    {
                        revCategory = order.Revenues.FirstOrDefault(r => r.Id == revCatId);

                        if (revCategory == null)
                            continue;
                    }

                    // Service-charge categories go to order.ServiceCharges and the others to
                    // order.Gratuities.
                    gratuity = gratuityCatCfg.IsServicesCharge ? order.ServiceCharges.FindElseAdd(gratuityCatCfg, gratuityCfg) : order.Gratuities.FindElseAdd(gratuityCatCfg, gratuityCfg);

                    // Non-removable gratuities are never marked removed. Removable ones follow the
                    // order-level removal flag for their kind.
                    if (!gratuityCfg.IsRemovable)
                        gratuity.IsRemoved = false;
                    else if (gratuity.IsServiceCharge)
                        gratuity.IsRemoved = order.IsServiceChargeRemoved;
                    else
                        gratuity.IsRemoved = order.IsGratuityRemoved;

                    int revAmtTaxIncluded = revCategory.RevenueAmountTaxIncluded;
                    int revAmtRegular = revCategory.RevenueAmountRegular;

                    // Builds up across every category in the loop, so a gratuity that spans
                    // several categories gets their summed revenue as its basis.
                    gratuity.BasisRevenueAmount += (revAmtRegular + revAmtTaxIncluded) * isRefund;

                    // ** Calculate percent gratuity and/or use local amounts from configuration
                    // Zero it if an open amount is set or the Gratuity has been removed from the order
                    if ((gratuity.IsServiceCharge && order.OpenServiceChargeAmount > 0) ||
                        (!gratuity.IsServiceCharge && order.OpenGratuityAmount > 0) ||
                        gratuity.IsRemoved)
                    {
                        gratuity.BasisDiscountAmount = 0;
                        gratuity.Amount = 0;
                        SetSeatRawData(0, (int)eSeatDataAttributes.nSeatAttrGratDscAmt, 0, 0, 0);
                    }
                    else // Subtotal
                    {
                        // The discount basis also accumulates per category, signed for refunds
                        // like the revenue basis.
                        gratuity.BasisDiscountAmount += (revCategory.DiscountAmountRegular + revCategory.DiscountAmountTaxIncluded) * isRefund;

                        int orderCoverCount = order.CoverCount;

                        // A cover count outside the inclusive range gives a zero amount, and the
                        // entry is then dropped at the end.
                        if (orderCoverCount < gratuityCfg.CoverThresholdMinimum || orderCoverCount > gratuityCfg.CoverThresholdMaximum)
                            gratuity.Amount = 0;
                        else
                        {
                            // Inclusive gratuities in inclusive mode are not recalculated here;
                            // their amount comes from the revenue pass's inclusive totals.
                            if (GetGratInclModeFlag() && gratuityCfg.IsInclusive == true)
                            {
                                // do nothing.
                            }
                            else
                            {
                                // Recomputed on each category iteration from the cumulative basis,
                                // so the last iteration holds the full amount. Example: basis
                                // 5000, discount 500 and rate 0.18 without the contrary option
                                // gives 4500×0.18=810.
                                if (!GetGratInclModeFlag() || !gratuityCfg.IsFixedAmount)
                                {
                                    int dbasis = (gratuity.IsServiceCharge ? CFG_GetTermOptFlag(TerminalOptionValue.ServiceChargeCalcContrarySubtotal) : CFG_GetTermOptFlag(TerminalOptionValue.GratuityCalcContrarySubtotal)) ? gratuity.BasisRevenueAmount : gratuity.BasisRevenueAmount - gratuity.BasisDiscountAmount;
                                    double dPercentAmount = dbasis * gratuityCfg.RateAsDecimal;
                                    gratuity.Amount = MoneyTools.CalculateRoundAmount(dPercentAmount, gratuityCfg.RoundBasis, gratuityCfg.RoundType);
                                }

                                // In inclusive mode a fixed-amount gratuity is reset to zero and
                                // gets only fixed amounts. Outside that mode the fixed amounts are
                                // added to the percentage result.
                                if (!GetGratInclModeFlag() || gratuityCfg.IsFixedAmount)
                                {
                                    if (GetGratInclModeFlag())
                                        gratuity.Amount = 0;

                                    // A split check gets no fixed check amount, but the per-cover
                                    // amount still applies.
                                    if (!order.IsSplitCheck)
                                        gratuity.Amount += gratuityCfg.CheckAmount;

                                    gratuity.Amount += gratuityCfg.CoverAmount * orderCoverCount;
                                }
                            }
                            // Signs the amount for refunds after all of its parts have been
                            // combined.
                            gratuity.Amount *= isRefund;
                        }

                        // The gratuity amount is recorded against seat 0 under the
                        // gratuity-discount attribute.
                        SetSeatRawData(0, (int)eSeatDataAttributes.nSeatAttrGratDscAmt, gratuity.Amount, 0, 0);
                    } // Check if the Gratuity has been removed from the order

                    // Allocation settings come from configuration on every iteration, whether the
                    // amount was zeroed or calculated.
                    gratuity.AllocateType = (GratuityAllocationType)gratuityCfg.AllocateType;
                    gratuity.AllocatedEmployeeId = GetGratAllocEmpId(order, gratuityCfg);
                } // for (var j = 0; j < revCatIds.Count; j++)

            }

            // All gratuities can be manually overridden, so they can be negative even though they're set
            // to calculate as positive.  Here we just raise to positive any gratuities that are
            // set to be positive by the nature of the calculation

            if (1 == isRefund)
            {
                // Open amounts are forced to match the check's direction: positive on a normal
                // check and negative on a refund.
                if (order.OpenServiceChargeAmount < 0)
                    order.OpenServiceChargeAmount *= -1;

                if (order.OpenGratuityAmount < 0)
                    order.OpenGratuityAmount *= -1;
            }
            else
            {
                if (order.OpenServiceChargeAmount > 0)
                    order.OpenServiceChargeAmount *= -1;

                if (order.OpenGratuityAmount > 0)
                    order.OpenGratuityAmount *= -1;
            }

            // A removed gratuity clears both its open amount and its open percent, so the next
            // call will not recreate the open gratuity.
            if (order.IsGratuityRemoved && order.OpenGratuityAmount != 0)
            {	// If Gratuity removal flag is on, do not allow Open Gratuity amount.
                order.OpenGratuityAmount = 0;
                order.OpenGratuityPercent = 0;
            }

            // The same rule applies to service charges, which are controlled by their own removal
            // flag.
            if (order.IsServiceChargeRemoved && order.OpenServiceChargeAmount != 0)
            {	// If SvcCg removal flag is on, do not allow Open Svc Charge amount (page 21.2-21)
                order.OpenServiceChargeAmount = 0;
                order.OpenServiceChargePercent = 0;
            }

            // Any entry left at zero is removed, including removed, out-of-threshold and
            // open-overridden gratuities, so only gratuities with an amount stay on the order.
            order.Gratuities.RemoveAll(g => g.Amount == 0);

            order.ServiceCharges.RemoveAll(sc => sc.Amount == 0);

        }

        private bool GetGratInclModeFlag()
        {
            // A missing Settings object counts as inclusive gratuity mode being off.
            return this._terminalAttributes.Settings != null && this._terminalAttributes.Settings.IsInclusiveGratuityEnabled;
        }

        #endregion Gratuity

        #endregion Revenuie and Tax
        #endregion PUBLIC METHODS
    }
}
