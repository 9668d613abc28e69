using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Utilities;
using log4net;

namespace DalveRio.Pos.Terminal.OrderLogic
{
    public partial class OrderCalculator
    {
        /// <summary>
        /// Add an item to a check based on the configuration provided.
        /// <para>Implements oracle procedure SET_AddItem_bp.  Most of the validation logic is in the above layer</para>
        /// </summary>
        /// <param name="order">The order being altered</param>
        /// <param name="cfgItem">item configuration to be added</param>
        /// <param name="weight">The weight measured off the scale</param>
        /// <param name="modifiers">The modifiers.</param>
        /// <param name="instructions">The special instructions.</param>
        /// <param name="employeeId"></param>
        /// <param name="profitCenterId">id configured for terminal</param>
        /// <param name="mealPeriodId">The current meal period</param>
        /// <returns></returns>
        public OrderItem AddWeightedItem(
            Order order,
            Item cfgItem,
            decimal weight,
            List<OrderItemModifier> modifiers = null,
            List<OrderSpecialInstruction> instructions = null,
            int employeeId = 0,
            int profitCenterId = 0,
            int mealPeriodId = 0)
        {
            if (!cfgItem.IsWeighted)
            {
                throw new InvalidConfigurationException(
                    (int)OrderErrorCodes.ItemNonWeightedException,
                    string.Format("Item [{0}] is not weighted. Unable to add to order.", cfgItem.Id));
            }

            // The gross weight must be strictly greater than the tare. A weight equal to the tare
            // is rejected, so the net weight is always positive.
            if (weight <= cfgItem.TareWeight)
                throw new InvalidCheckOrderOperation(
                    (int)OrderErrorCodes.InvalidItemTareWeight,
                    string.Format("Item weight [{0}] is less than or equal to configured tare weight [{1}].", weight, cfgItem.TareWeight));

            // The proc currently uses the priceLevel from the order.
            // Our configuration provider can already determine the price level if we provide it the order's priceLevelId.
            // Therefore, we do not need a separate priceLevel variable.
            var itemPriceLevel = GetItemPriceLevel(cfgItem, order.PriceLevelId);
            // The price level and price are set before the weight and before the item is attached,
            // so AssignItemToOrder sees a fully priced item. The quantity is fixed at 1 because
            // the weight carries the amount.
            var orderItem = CreateItem(order, cfgItem);
            orderItem.Quantity = 1;
            orderItem.PriceLevel = (int)itemPriceLevel.PriceLevelId;
            orderItem.Price = itemPriceLevel.Price;
            orderItem.SetNoDecimalWeight(weight, cfgItem.TareWeight);
            AssignItemToOrder(order, cfgItem, orderItem, modifiers, instructions, employeeId, profitCenterId, mealPeriodId);
            return orderItem;
        }

        /// <summary>
        /// Fixup to Add a package onto a check (SHOULD bundle the package items).
        /// </summary>
        public void AddPackage()
        {

        }



        #region Order ApplyDiscount

        /// <summary>
        /// add a discount to an order
        /// implement oracle procedure SET_DiscountOrder_bp
        /// </summary> 
        /// <param name="order">The order being altered</param> 
        /// <param name="discountId">The DiscCfgArrayIndex of the discount to be added</param>
        /// <param name="itemToDiscount">(OPTIONAL) Only provide this for non total check discounts</param>
        public void ApplyDiscountinChkModify(Order order, int discountId,
        OrderItem itemToDiscount)
        {
            // invoke the following procedures (in order):  
            //   PROCEDURE SET_DiscountValidate_bp;           
            //   PROCEDURE SET_CalcDiscOrderAmt_bp;           
            //   PROCEDURE SET_CalcChargeOrderAmt_bp;         
            long lPreTotal = 0;
            int lDiscountableAmount = 0;

            var discount = _configurationProvider.GetDiscounts(_terminalAttributes)
                .FirstOrDefault(d => d.Id == discountId);

            // An unknown discount id throws instead of silently applying nothing.
            if (discount == null)
            {
                throw new ConfigurationNotFoundException(((int)OrderErrorCodes.DiscountConfigurationNotFound), discountId, "Discount");
            }

            // Validation runs before any amounts are computed, so an invalid discount throws
            // before the total check.
            ValidateDiscount(discount, order, itemToDiscount, true);

            // The capacity matches what is added next: every order item for a total-check
            // discount, or the single passed item otherwise.
            var itemsToDiscount = new List<OrderItem>(
                discount.ApplyToTotal ? order.Items.Count : 1);

            if (discount.ApplyToTotal)
                itemsToDiscount.AddRange(order.Items);
            else
                itemsToDiscount.Add(itemToDiscount);

            // Calculate check total less any/all exclusive discounts
            foreach (var item in itemsToDiscount)
            {
                var itemConfig = _configurationProvider.GetItemById(
                    _terminalAttributes, item.Id);

                // Only the DiscountAmount of items passing DiscountAllowedOnItem is summed;
                // rejected items add nothing.
                if (DiscountAllowedOnItem(order, item, itemConfig, discount, order.CheckTypeId))
                    lDiscountableAmount += item.DiscountAmount;
            }

            // Stays 0 when nothing on the order is eligible, so the bounds check then tests the
            // current subtotals unchanged.
            int lDiscountAmount = 0;

            // Apply any new discounts:
            if (lDiscountableAmount != 0)
            {
                if (discount.IsPercentBased)
                {
                    // Don't know why these round up when getting positive discount, 
                    // but oracle procedures do.
                    double value = lDiscountableAmount * discount.PercentAmount;
                    // Percent discounts are rounded up to a step of 1, so any fractional result
                    // moves to the next whole unit rather than being truncated.
                    lDiscountAmount = MoneyTools.CalculateRoundAmount(value, 1, RoundingType.RoundUp);
                }
                else
                {
                    // A fixed discount is capped at the size of the discountable amount and takes
                    // its sign. For example, a discount of 500 on 300 gives 300, on -1000 gives
                    // -500, and on -300 gives -300.
                    lDiscountAmount = discount.Amount;

                    // Set discount to total if total is less than discount
                    if (lDiscountAmount > Math.Abs(lDiscountableAmount))
                        lDiscountAmount = lDiscountableAmount;

                    // Inverse discount amount for items with negative subtotals
                    if (lDiscountableAmount < 0 && lDiscountAmount > 0) lDiscountAmount *= (-1);
                }
            }

            // Summed in a long so that adding the subtotals cannot overflow before the bounds
            // check. The sales subtotal is reduced by the new discount, and every other subtotal
            // is added unchanged.
            lPreTotal = order.set_SUBTOT_sales_amt - lDiscountAmount +
                       order.set_SUBTOT_tax_amt + order.set_SUBTOT_tax_amt_ti +
                       order.set_SUBTOT_grat_amt + order.set_SUBTOT_service_amt +
                       order.set_SUBTOT_tip_amt + order.SubtotalRoundAmount;

            // The total must stay within ±2,000,000,000, just inside the int range of
            // 2,147,483,647. For example, a pre-total of 2,000,000,001 throws. This method only
            // validates and never writes the discount to the order.
            if (lPreTotal > 2000000000 || lPreTotal < -2000000000)
                throw new InvalidCheckOrderOperation(
                    OrderErrorCodes.TotalOutOfBounds,
                    string.Format("Invalid maximum or minimum check amount [{0}]", lPreTotal));
        }
        #endregion


        /// <summary>
        /// Removes the discounts.
        /// </summary>
        /// <param name="order">The order.</param>
        /// <param name="discArrayIndex">Index of the disc array.</param>
        /// <param name="isCheckLevel">if set to <c>true</c> [is check level].</param>
        /// <param name="itemArrayIndex">Index of the item array.</param>
        public void RemoveDiscounts(
            Order order,
            int discArrayIndex,
            bool isCheckLevel,
            int itemArrayIndex)
        {
            // Before we modify the total, check that the current total does not violate boundaries.
            long lCheckTotal = order.set_SUBTOT_check_amt + order.set_SUBTOT_disc_amt_net;
            // The existing total is checked before anything is removed, so an order already out of
            // range is left untouched.
            if (lCheckTotal > 2000000000 || lCheckTotal < -2000000000)
                throw new InvalidCheckOrderOperation(
                    OrderErrorCodes.TotalOutOfBounds,
                    string.Format("Invalid maximum or minimum check amount [{0}]", lCheckTotal));

            if (isCheckLevel)
            {
                // Only the upper bound of the index is compared against the list count here.
                if (discArrayIndex > order.Discounts.Count - 1)
                {
                    throw new InvalidCheckOrderOperation(
                        OrderErrorCodes.TotalOutOfBounds,
                        "Check level discount array index is out of bounds.");
                }

                order.Discounts.RemoveAt(discArrayIndex);
            }
            else
            {
                if (itemArrayIndex > order.Items.Count - 1)
                {
                    throw new InvalidCheckOrderOperation(
                        OrderErrorCodes.OrderArrayBounds,
                        "Item array index is out of bounds.");
                }
                // The item index is validated first, because this line indexes into order.Items
                // with it.
                if (discArrayIndex > order.Items[itemArrayIndex].Discounts.Count - 1)
                {
                    throw new InvalidCheckOrderOperation(
                        OrderErrorCodes.OrderArrayBounds,
                        "Item level discount array index is out of bounds.");
                }

                order.Items[itemArrayIndex].Discounts.RemoveAt(discArrayIndex);
            }
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetDiscRuleRevGroups_bp.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="iDiscRuleId"></param>
        /// <returns></returns>
        private List<RevenueGroup> CFG_GetDiscountRuleRevGroups(int iDiscRuleId)
        {
            // Both "not found" (-1) and "no rule" (0) are not greater than 0, so either way the
            // caller gets an empty list rather than null.
            if (GetCfgDataDiscountRule(iDiscRuleId, false) > 0)
                return _discountRule.ApplicableRevenueGroups;
            else
                return new List<RevenueGroup>(0);
        }
        /// <summary>
        /// Gets Discount Rules configuration into global variables
        /// </summary>
        /// <param name="iIdOrIndex">if iByIndexFlag is set, then value is index; else value is ruleId</param>
        /// <param name="iByIndexFlag"></param>
        /// <returns></returns>
        private long GetCfgDataDiscountRule(int iIdOrIndex, bool iByIndexFlag)
        {
            var discRules = _configurationProvider.GetDiscountRules(_terminalAttributes).ToList();
            // Ids or indexes of 0 or below, or an empty rule list, always return 0 without
            // touching _discountRule.
            if (iIdOrIndex <= 0 || discRules.Count == 0)
                return 0;
            else if (iByIndexFlag)
            {
                // In index mode only indexes 1 through Count-1 select a rule; index 0 returns 0.
                if (0 >= iIdOrIndex || iIdOrIndex >= discRules.Count)
                    return 0;
                else
                {
                    _discountRule = discRules[iIdOrIndex];
                    return _discountRule.RuleId;
                }
            }
            else
            {
                // By Id
                if (_discountRule != null && iIdOrIndex == _discountRule.RuleId)
                    return _discountRule.RuleId;
                else
                {
                    foreach (var dr in discRules)
                    {
                        if (iIdOrIndex == dr.RuleId)
                        {
                            _discountRule = dr;
                            return _discountRule.RuleId;
                        }
                    }
                    // -1 separates "id not configured" from the 0 returned for non-positive input.
                    // _discountRule keeps its previous value in that case.
                    return -1;
                }
            }
        }

        /// <summary>
        /// Implement oracle procedure SET_Konami_Number.
        /// May be retrieved from cache.
        /// </summary>
        /// <returns></returns>
        private bool CFG_GetKonamiFlag()
        {
            // This only reflects the terminal's casino management setting; no order data is
            // involved.
            return _terminalAttributes.Settings.IsCasinoManagementEnabled;
        }

        private Tuple<int, int, int, int> GetTaxFlags(Order order)
        {
            int iEarnCount = 0;
            int iNonEarnCount = 0;
            int iEarnRedeemCount = 0;
            int iEarnNonRedeemCount = 0;

            // Each tax falls into exactly one bucket of the earn pair and one of the redeem pair,
            // so each pair sums to order.Taxes.Count. A tax id missing from the configuration
            // counts as non-earn and non-redeem.
            foreach (var taxData in order.Taxes)
            {
                if (CFG_GetTaxEarnPointsFlag(taxData.Id) == false)
                    iNonEarnCount++;
                else
                    iEarnCount++;

                if (CFG_GetTaxRedeemPointsFlag(taxData.Id) == false)
                {
                    iEarnNonRedeemCount++;
                }
                else
                {
                    iEarnRedeemCount++;
                }
            }
            var taxFlags = new Tuple<int, int, int, int>(iEarnCount, iNonEarnCount, iEarnRedeemCount, iEarnNonRedeemCount);
            return taxFlags;
        }

        private Tuple<int, int, int, int> GetGraturityFlags(Order order)
        {
            int iEarnCount = 0;
            int iNonEarnCount = 0;
            int iEarnRedeemCount = 0;
            int iEarnNonRedeemCount = 0;

            foreach (var gratData in order.Gratuities)
            {
                // Only gratuities whose category is not a service charge are counted here;
                // service-charge categories are counted in GetServiceChargeFlags. iEarnCount and
                // iEarnRedeemCount are never incremented in this method, so they stay 0.
                if (CFG_GetGratCatServiceFlag(gratData.Id) == false)
                {
                    // NOTE: earn entry just documents the flag at app level; is not really used.
                    if (CFG_GetGratCatEarnPointsFlag(gratData.Id) == false)
                        iNonEarnCount++;
                    if (CFG_GetGratCatRedeemPointsFlag(gratData.Id) == false)
                        iEarnNonRedeemCount++;
                }
            }

            // Any non-zero open gratuity amount is counted once, using the flags of the breakage
            // category id.
            if(order.OpenGratuityAmount != 0)
            {
                //For breakage.
                if (CFG_GetGratCatEarnPointsFlag(CHECK_SUBTOT_TYPE_BREAKAGE) == false)
                    iNonEarnCount++;
                if (CFG_GetGratCatRedeemPointsFlag(CHECK_SUBTOT_TYPE_BREAKAGE) == false)
                    iEarnNonRedeemCount++;
            }
            var taxFlags = new Tuple<int, int, int, int>(iEarnCount, iNonEarnCount, iEarnRedeemCount, iEarnNonRedeemCount);
            return taxFlags;
        }

        private Tuple<int, int, int, int> GetServiceChargeFlags(Order order)
        {
            int iEarnCount = 0;
            int iNonEarnCount = 0;
            int iEarnRedeemCount = 0;
            int iEarnNonRedeemCount = 0;

            // This walks the same Gratuities list as GetGraturityFlags but keeps only
            // service-charge categories, so each gratuity is counted in exactly one of the two
            // methods.
            foreach (var serviceData in order.Gratuities)
            {
                if (CFG_GetGratCatServiceFlag(serviceData.Id) == true)
                {
                    if (CFG_GetGratCatEarnPointsFlag(serviceData.Id) == false)
                    {
                        iNonEarnCount++;
                    }

                    if (CFG_GetGratCatRedeemPointsFlag(serviceData.Id) == false)
                    {
                        iEarnNonRedeemCount++;
                    }
                }
            }   

            // Any non-zero open service charge amount is counted once, using the flags of the
            // category with id CHECK_SUBTOT_TYPE_TAX_GRAND.
            if (order.OpenServiceChargeAmount != 0)
            {
                //For SC.
                if (CFG_GetGratCatEarnPointsFlag(CHECK_SUBTOT_TYPE_TAX_GRAND) == false)
                    iNonEarnCount++;
                if (CFG_GetGratCatRedeemPointsFlag(CHECK_SUBTOT_TYPE_TAX_GRAND) == false)
                    iEarnNonRedeemCount++;
            }
            var serviceChargeFlags = new Tuple<int, int, int, int>(iEarnCount, iNonEarnCount, iEarnRedeemCount, iEarnNonRedeemCount);
            return serviceChargeFlags;
        }

        /// <summary>
        /// Builds a bit mask from the counts. It returns 0 when there are no non-earn and no
        /// non-redeem entries, which includes an empty order. Earn and redeem bits are ORed, so
        /// both can be set at once.
        /// </summary>
        private byte DetermineEligibility(int iEarnCount, int iNonEarnCount, int iRedeemCount, int iNonRedeemCount)
        {

            byte bValue = 0;

            // Set NODIVERS flag if any item exists not configured as earn eligible
            if (iNonEarnCount > 0)
            {
                // Earnable flag is also set if any item exists configured as earn eligible
                if (iEarnCount > 0)
                    bValue |= (byte)NONEARN_PARTIAL;
                else
                    bValue |= (byte)NONEARN_ALL;
            }

            // Set NODIVERS flag if any item exists not configured as redeem eligible
            if (iNonRedeemCount > 0)
            {
                // Redeemable flag is also set if any item exists configured as redeem eligible
                if (iRedeemCount > 0)
                    bValue |= (byte)NOREDEEM_PARTIAL;
                else
                    bValue |= (byte)NONREDEEM_ALL;
            }
            return bValue;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetGratCatEarnPointsFlag.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="gratCatId"></param>
        /// <returns></returns>
        private bool CFG_GetGratCatEarnPointsFlag(int gratCatId)
        {
            // A category id that is not configured yields false (not earn eligible) rather than an
            // error.
            var serviceCharge = _configurationProvider.GetGratuityCategories(_terminalAttributes).FirstOrDefault(c => c.Id == gratCatId);
            if (serviceCharge != null)
            {
                return serviceCharge.IsLoyaltyEarnEligible;
            }
            return false;
        }

        private bool CFG_GetSvcChrgEarnPointsFlag(int svcChrgId)
        {
            // The gratuity id is resolved to its category first. A missing gratuity or a missing
            // category both yield false.
            var grat = _configurationProvider.GetGratuities(_terminalAttributes).FirstOrDefault(g => g.Id == svcChrgId);
            if (grat != null)
            {
                var serviceCharge = _configurationProvider.GetGratuityCategories(_terminalAttributes).FirstOrDefault(c => c.Id == grat.CategoryId);
                if (serviceCharge != null)
                {
                    return serviceCharge.IsLoyaltyEarnEligible;
                }
            }
            return false;
        }

        private bool CFG_GetSvcChrgRedeemPointsFlag(int svcChrgId)
        {
            var grat = _configurationProvider.GetGratuities(_terminalAttributes).FirstOrDefault(g => g.Id == svcChrgId);
            if (grat != null)
            {
                var serviceCharge = _configurationProvider.GetGratuityCategories(_terminalAttributes).FirstOrDefault(c => c.Id == grat.CategoryId);
                if (serviceCharge != null)
                {
                    return serviceCharge.IsLoyaltyRedeemEligible;
                }
            }
            return false;
        }
        /// <summary>
        /// Implement oracle procedure SET_CFG_GetGratCatRedeemPointsFlag.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="gratCatId"></param>
        /// <returns></returns>
        private bool CFG_GetGratCatRedeemPointsFlag(int gratCatId)
        {
            
            var serviceCharge = _configurationProvider.GetGratuityCategories(_terminalAttributes).FirstOrDefault(c => c.Id == gratCatId);
            if (serviceCharge != null)
            {
                return serviceCharge.IsLoyaltyRedeemEligible;
            }
            return false;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetGratCatServiceFlag.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="gratCatId"></param>
        /// <returns></returns>
        private bool CFG_GetGratCatServiceFlag(int gratCatId)
        {
            var serviceCharge = _configurationProvider.GetGratuityCategories(_terminalAttributes).FirstOrDefault(c => c.Id == gratCatId);
            if (serviceCharge != null)
            {
                return serviceCharge.IsServicesCharge;
            }
            return false;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetRevcatEarnPointsFlag.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="revenueId"></param>
        /// <returns></returns>
        private bool CFG_GetRevcatEarnPointsFlag(int revenueId)
        {
            var revenueCategory = _configurationProvider.GetRevenueCategories(_terminalAttributes).FirstOrDefault(c => c.Id == revenueId);
            if (revenueCategory != null)
            {
                return revenueCategory.IsLoyaltyEarnEligible;
            }
            return false;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetRevcatRedeemPointsFlag.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="revenueId"></param>
        /// <returns></returns>
        private bool CFG_GetRevcatRedeemPointsFlag(int revenueId)
        {
            var revenueCategory = _configurationProvider.GetRevenueCategories(_terminalAttributes).FirstOrDefault(c => c.Id == revenueId);
            if (revenueCategory != null)
            {
                return revenueCategory.IsLoyaltyRedeemEligible;
            }
            return false;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetTaxRedeemPointsFlag.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="taxId"></param>
        /// <returns></returns>
        private bool CFG_GetTaxRedeemPointsFlag(int taxId)
        {
            var tax = _configurationProvider.Taxes(_terminalAttributes).FirstOrDefault(c => c.Id == taxId);
            if (tax != null)
            {
                return tax.IsLoyaltyRedeemable;
            }
            return false;
        }

        /// <summary>
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="taxId"></param>
        /// <returns></returns>
        private bool CFG_GetTaxEarnPointsFlag(int taxId)
        {
            var tax = _configurationProvider.Taxes(_terminalAttributes).FirstOrDefault(c => c.Id == taxId);
            if (tax != null)
            {
                return tax.IsLoyaltyEarnable;
            }
            return false;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_CheckHasCasinoLoyaltyPaymentAppiled.
        /// </summary>
        /// <param name="tenderId"></param>
        /// <returns></returns>
        private bool CheckHasCasinoLoyaltyPaymentAppiled(int tenderId)
        {
            // A tender counts as a casino or loyalty payment only when its verification code is
            // one of these four values.
            List<int> tenderVerficationCode = new List<int>() { TENDER_VC_CASINO_POINTS, TENDER_VC_CASINO_VOUCHER, TENDER_VC_KONAMI_VOUCHER, TENDER_VC_LOYALTY };
            int verifyCodeId = CFG_GetTenderVerifyCodeId(tenderId);
            if (tenderVerficationCode.Contains(verifyCodeId))
                return true;
            return false;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetTenderVerifyCodeId.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="tenderId"></param>
        /// <returns></returns>
        private int CFG_GetTenderVerifyCodeId(int tenderId)
        {
            // First throws InvalidOperationException when no tender has this id, unlike the
            // FirstOrDefault lookups above, which fall back to false.
            return _configurationProvider.GetTenders(_terminalAttributes).First(r => r.Id == tenderId).VerificationCode;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetTenderEarnPointsFlag.
        /// May be retrieved from cache.
        /// </summary>
        /// <param name="tenderId"></param>
        /// <returns></returns>
        private bool CFG_GetTenderEarnPointsFlag(int tenderId)
        {
            // As with the verification code, an unconfigured tender id throws from First instead
            // of returning false.
            return _configurationProvider.GetTenders(_terminalAttributes).First(r => r.Id == tenderId).IsLoyaltyEarnEligble;
        }

        /// <summary>
        /// Gets the value of a terminal option via the configuration provider's get method.
        /// </summary>
        /// <param name="terminalOptionId">The terminal option id. The option table can be found in the oracle db.</param>
        /// <returns></returns>
        private bool CFG_GetTermOptFlag(int terminalOptionId)
        {
            return _configurationProvider.GetTerminalOption(_terminalAttributes, terminalOptionId);
        }

        /// <summary>
        /// Gets the value of a terminal option via the configuration provider's get method.
        /// </summary>
        /// <param name="terminalOption">The terminal option value. The option table can be found in the oracle db.</param>
        /// <returns></returns>
        private bool CFG_GetTermOptFlag(TerminalOptionValue terminalOption)
        {
            return _configurationProvider.GetTerminalOption(_terminalAttributes, terminalOption);
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetDiscountApplyTotalCheckFlag
        /// </summary>
        /// <param name="discountId"></param>
        /// <returns></returns>
        private bool CFG_GetDiscountApplyTotalCheckFlag(int discountId)
        {
            // The lookup result is dereferenced directly, so the discount id must exist in the
            // configuration.
            return _configurationProvider.GetDiscounts(_terminalAttributes).FirstOrDefault(d => d.Id == discountId).ApplyToTotal;
        }

        /// <summary>
        /// Implement oracle procedure SET_CFG_GetDiscountExclusiveFlag.
        /// </summary>
        /// <param name="discountId"></param>
        /// <returns></returns>
        private bool CFG_GetDiscountExclusiveFlag(int discountId)
        {
            return _configurationProvider.GetDiscounts(_terminalAttributes).FirstOrDefault(d => d.Id == discountId).IsExclusive;
        }

        public void VoidItem(Order order, OrderItem orderItem, int iVoidId)
        {
            var cfgItem = this._configurationProvider.GetItemById(this._terminalAttributes, orderItem.Id);

            // The configuration is checked before the item state, so an unconfigured item throws
            // even if it is already void.
            if (cfgItem == null)
                throw new ConfigurationNotFoundException((int)OrderErrorCodes.VatRateNotFoundForItem, orderItem.Id, "Item");

            // Void, returned and non-voidable items are left unchanged and no error is raised.
            // These checks come before any field is written.
            if (orderItem.IsVoid)
                return;

            if (orderItem.IsReturn)
                return;

            if (!cfgItem.IsVoidable)
                return;

            // The void id is set first, and the kitchen state below depends on it.
            orderItem.VoidId = iVoidId;

            orderItem.DiscountAmount = 0;
            orderItem.DiscountAmountTaxIncluded = 0;

            if (_configurationProvider.GetTerminalOption(
                _terminalAttributes,
                TerminalOptionValue.ClearPrintAtTimeOfVoid))
            {
                orderItem.KitchenPrintState = KitchenPrintState.NA;
                orderItem.KitchenVideoState = KitchenPrintState.NA;
            }
            else
            {
                // An item is sent to the kitchen as cancelled only when the void id is positive.
                // Otherwise it is marked as not applicable.
                orderItem.KitchenPrintState = iVoidId > 0 ?
                    KitchenPrintState.NewCanceled : KitchenPrintState.NA;
                orderItem.KitchenVideoState = iVoidId > 0 ?
                    KitchenPrintState.NewCanceled : KitchenPrintState.NA;
            }

            // Discount amounts and lists are cleared before recalculation, so the voided item
            // contributes no discount to the new totals.
            orderItem.CheckLevelDiscountAmounts.Clear();
            orderItem.ItemLevelDiscountAmounts.Clear();
            orderItem.Discounts.Clear();

            //set tax, discount etc 

            InitializeOrderCalculationSettings(order);

            // Removing dangling check discounts
            if (!order.IsMultiDiscountSupport && !CFG_GetTermOptFlag(TerminalOptionValue.AllowVoidBeforeTransferServer))
            {
                // Runs only after recalculation. It is skipped when the order supports multiple
                // discounts or when the void-before-transfer option is on.
                VoidDanglingCheckDiscounts(order);
            }
        }

        /// <summary>
        /// Holds the amount and basis for one tax or discount id within a seat.
        /// </summary>
        private class SeatData
        {
            public int iAmount = 0;
            public int iBasis = 0;
        }

        /// <summary>
        /// TaxData and DiscData are keyed by tax or discount id, with one SeatData per id.
        /// </summary>
        private class SeatSubtotals
        {
            public int SalesAmt = 0;     // Net sale amount for all items
            public int DiscAmt = 0;      // Total discount for all items         
            public int TaxAmt = 0;         // Total tax for all items (before rounding)        
            public int GratScAmt = 0;   // Total gratuity and service charge for all items 
            public Dictionary<int, SeatData> TaxData = new Dictionary<int, SeatData>();
            public Dictionary<int, SeatData> DiscData = new Dictionary<int, SeatData>();
        }

        /// <summary>
        /// Each property holds a mask built by DetermineEligibility.
        /// </summary>
        public class SCGratTaxEligibilityFlags
        {
            public byte ServiceChargeEligibilty { get; set; }
            public byte GratuityEligibilty { get; set; }
            public byte TaxEligibilty { get; set; }
        }

        /// <summary>
        /// Floating-point accumulators for VAT totals, so fractional tax parts are kept until the
        /// final rounding.
        /// </summary>
        private class VatTaxTotalsBucket
        {
            public double TotalTax = 0;
            public double TotalSales = 0;
            public double TotalDiscount = 0;        //Including check and item leve
            public double TotalGratuity = 0;
        }

        private class VatRevCatTotalsBucket
        {
            /// <summary>
            /// The revenue category amount is kept as an integer, while tax and discount may carry
            /// fractions.
            /// </summary>
            public int TotalRevenueCategoryAmount = 0;
            public double TotalTax = 0;
            public double TotalDiscount = 0;        //Including check and item leve
        }
    }
}
