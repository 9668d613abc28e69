using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Gratuity = DalveRio.Pos.Terminal.Transactions.Financial.Gratuity;
using Tax = DalveRio.Pos.Terminal.Transactions.Financial.Tax;

namespace DalveRio.Pos.Terminal.OrderLogic
{
    /// <summary>
    /// class used to calculate order related calculations.
    /// </summary>
    public partial class OrderCalculator
    {
        /// <summary>
        /// Calculates the summary of net discount amount of the discount.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="theDiscID"></param>
        /// <returns></returns>
        private static int CALC_SUBTOT_disc_amt_net(Order order, long theDiscID = 0)
        {
            // Not supported in Mandarin VAT

            if (MandarinVat())
            {
                // Under Mandarin VAT only a specific discount can be asked for; a request for all
                // discounts (id zero or less) yields 0.
                if (theDiscID <= 0)
                {
                    return 0;
                }
            }
            int addamt = 0;
            // Refund checks flip the sign so that their discounts total as negative amounts.
            int auxMultiplier = order.IsRefund ? -1 : 1;
            foreach (OrderItem item in order.Items)
            {
                // Skip over the voided items
                if (item.IsVoid)
                    continue;

                // See if any discounts are associated with this item
                if (item.DiscountId == 0)
                    continue;

                // Process the discount if no specific discount was requested
                // or this discount is the one requested
                if (item.DiscountId == theDiscID || theDiscID <= 0)
                    addamt += item.DiscountAmount * auxMultiplier;
            }
            return addamt;
        }

        /// <summary>
        /// calcs the autograt sub total.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static int CALC_SUBTOT_grat_amt(Order order)
        {
            int total = 0;
            double vatTotal = 0.0;
            foreach (Gratuity gratuity in order.Gratuities)
            {
                // VAT checks count the tax received on every gratuity, including removed ones,
                // because the removed check below is never reached for them.
                if (order.IsVatMode) // Vat check order
                {
                    vatTotal += gratuity.Taxes.Sum(t => t.ReceivedAmount);
                    continue;
                }

                if (gratuity.IsRemoved)
                    continue;

                total += gratuity.Amount;
            }

            // Not supported in Mandarin VAT

            if (!MandarinVat())
            {
                // Include any open order item auto gratuity amount
                if (order.OpenGratuityAmount != 0)
                    total = order.OpenGratuityAmount;
            }

            // In VAT mode the loop above skips gratuity amounts and the removed check, so the
            // total comes only from the summed tax received amounts converted to pennies. This
            // also replaces any open gratuity amount assigned above.
            if (order.IsVatMode) // VAT check order
                total = (int)Math.Round((decimal)vatTotal.ToPennies(MoneyTools.CurrencyDigitsToDivisor(order.EnterpriseDecimalDigits)));

            // Make sure this amount does not exceed the existing maximum or minimum range
            if (total > 2000000000 || total < -2000000000)
                throw new InvalidCheckOrderOperation(OrderErrorCodes.OrderMaxExceeded, string.Format("Invalid maximum or minimum check amount [{0}]", total));

            return total;
        }

        // US5365: Configurable Service Charge (Additional)
        private static int CALC_SUBTOT_service_amt(Order order)
        {
            int total = 0;
            double vatTotal = 0.0;

            // Gratuities and service charges would follow the same patterns now
            foreach (Gratuity serviceCharge in order.ServiceCharges)
            {
                if (order.IsVatMode) // Vat check order
                {
                    vatTotal += serviceCharge.Taxes.Sum(t => t.ReceivedAmount);
                    continue;
                }

                if (serviceCharge.IsRemoved)
                    continue;

                total += serviceCharge.Amount;
            }

            // Not supported in Mandarin VAT
            if (!MandarinVat())
            {
                // ER299:Service Charge Enhancements

                // Include any open order item service charge amount
                if (order.OpenServiceChargeAmount != 0)
                    total = order.OpenServiceChargeAmount;

                // TF TFS #2501: Service charge is not included twice
                // Include tender grat amount: added this for service charge
                if (order.TenderGratuity != null)
                    total += order.TenderGratuity.Amount;
            }

            // In VAT mode the penny total from the service charge taxes replaces everything above,
            // including the open service charge and the tender gratuity amounts.
            if (order.IsVatMode) // VAT check order
                total = (int)Math.Round((decimal)vatTotal.ToPennies(MoneyTools.CurrencyDigitsToDivisor(order.EnterpriseDecimalDigits)));

            // Make sure this amount does not exceed the existing maximum or minimum range
            if (total > 2000000000 || total < -2000000000)
                throw new InvalidCheckOrderOperation(OrderErrorCodes.OrderMaxExceeded, string.Format("Invalid maximum or minimum check amount [{0}]", total));

            return total;
        }

        /// <summary>
        /// calcs the tip sub total.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static long CALC_SUBTOT_tip_amt(Order order)
        {
            // The sum is a long, so an overflowing total is caught by the range check below
            // instead of wrapping.
            long total = order.Payments.Sum(t => t.TipAmount) + order.OpenTipAmount;

            // Make sure this amount does not exceed the existing maximum or minimum range
            if (total > 2000000000 || total < -2000000000)
                throw new InvalidCheckOrderOperation(OrderErrorCodes.OrderMaxExceeded, string.Format("Invalid maximum or minimum check amount [{0}]", total));

            return total;
        }

        /// <summary>
        /// calcs the tender sub total.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static long CALC_SUBTOT_tender_amt(Order order)
        {
            long total = 0;
            foreach (Payment payment in order.Payments)
                total += payment.PaymentAmount;

            return total;
        }

        /*******************************************************************************/
        /*******************************************************************************/

        /// <summary>
        /// Gets the check subtotal information.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="theType"> should be 
        /// CHECK_SUBTOT_TYPE_GROSS_SALES
        /// CHECK_SUBTOT_TYPE_NET_SALES
        /// CHECK_SUBTOT_TYPE_DISC
        /// CHECK_SUBTOT_TYPE_SERVICE
        /// CHECK_SUBTOT_TYPE_GRAT
        /// CHECK_SUBTOT_TYPE_TAX
        /// CHECK_SUBTOT_TYPE_TAX_INCL
        /// CHECK_SUBTOT_TYPE_TAX_EXCL
        /// CHECK_SUBTOT_TYPE_TAX_GRAND
        /// CHECK_SUBTOT_TYPE_TIP
        /// CHECK_SUBTOT_TYPE_TENDER
        /// CHECK_SUBTOT_TYPE_BALANCE
        /// CHECK_SUBTOT_TYPE_DISC_NET
        /// CHECK_SUBTOT_TYPE_TAX_VAT
        /// </param>
        /// <param name="theSubtype"></param>
        /// <returns></returns>
        public long GetSubtotAmount(Order order, int theType, int theSubtype = 0)
        {
            switch (theType)
            {
                case 1: // 1: Check amount
                    return order.set_SUBTOT_check_amt;

                case 2: // 2: Gross sales
                case 107: // Vat tax incl only
                    if (theSubtype == 0 && theType == 2)
                        return CALC_SUBTOT_gross_sales_amt(order) - order.set_SUBTOT_disc_amt;

                    // A non-zero subtype must name a configured revenue category; otherwise the
                    // call throws rather than returning zero. With subtype 0, type 2 returns early
                    // above, so only type 107 reaches the revenue loop with subtype 0 and sums
                    // every category.
                    if (theSubtype != 0 && _configurationProvider.GetRevenueCategories(_terminalAttributes).FirstOrDefault(r => r.Id == theSubtype) == null)
                        throw new ConfigurationNotFoundException(CHECK_SUBTOT_TYPE_VAT_CAT, "Revenue category not found.");

                    int gross = 0;
                    foreach (Revenue revenue in order.Revenues)
                    {
                        if (theSubtype == 0 || revenue.Id == theSubtype)
                        {
                            gross += revenue.RevenueAmountRegular + revenue.RevenueAmountTaxIncluded - revenue.DiscountAmountRegular - revenue.DiscountAmountTaxIncluded;
                            if (theType == 2)
                                gross += revenue.RevenueTaxAmountTaxIncluded;
                            if (theSubtype != 0)
                                break; // There should be only one for revenue category in Vat mode
                        }
                    }
                    return gross;

                case 3: // 3: Net sales
                case 108: // Vat no tax only
                    if (theSubtype == 0 && theType == 3)
                        return CALC_SUBTOT_gross_sales_amt(order);
                    if (theSubtype != 0 && _configurationProvider.GetRevenueCategories(_terminalAttributes).FirstOrDefault(r => r.Id == theSubtype) == null)
                        throw new ConfigurationNotFoundException(CHECK_SUBTOT_TYPE_VAT_CAT, "Revenue category not found.");

                    int net = 0;
                    foreach (Revenue revenue in order.Revenues)
                    {
                        if (theSubtype == 0 || revenue.Id == theSubtype)
                        {
                            net += revenue.RevenueAmountRegular + revenue.RevenueAmountTaxIncluded;
                            if (theType == 3)
                                net += revenue.RevenueTaxAmountTaxIncluded;
                            if (theSubtype != 0)
                                break; // There should be only one for revenue category in Vat mode
                        }
                    }
                    return net;

                case 4: // 4: Discount
                    return order.set_SUBTOT_disc_amt;

                case 5: // 5: Tax amount
                case 109: // Vat tax excl only
                    // With subtype 0, type 5 returns the whole tax subtotal while type 109 always
                    // returns 0.
                    if (theSubtype == 0)
                    {
                        if (theType == 5)
                            return order.set_SUBTOT_tax_amt;
                        else
                            return 0;
                    }

                    // A non-zero subtype must name a configured tax; otherwise the call throws. A
                    // configured tax that is absent from the check yields 0.
                    if (_configurationProvider.Taxes(_terminalAttributes).FirstOrDefault(t => t.Id == theSubtype) == null)
                        throw new ConfigurationNotFoundException(CHECK_SUBTOT_TYPE_REMOVE_PRO_TAX_BALANCE_PREAUTH, "Tax configuration could not be found.");

                    int tax = 0;
                    foreach (Tax checkTax in order.Taxes)
                    {
                        if (checkTax.Id == theSubtype)
                        {
                            if (theType == 5)
                                tax = checkTax.TaxAmount;
                            else
                                tax = checkTax.TaxAmountTaxIncluded;
                            break;
                        }
                    }
                    return tax;

                case 24: // 24: Non-restricted Total Tax amount
                    if (_configurationProvider.GetTerminalOption(_terminalAttributes, (int)TerminalOptionValue.FutureIntegration_DCOLumbusLoyalty))
                    {
                        bool isHotelComp = _configurationProvider.GetTerminalOption(_terminalAttributes, (int)TerminalOptionValue.HotelCompTaxExempt);
                        bool isPensionerComp = _configurationProvider.GetTerminalOption(_terminalAttributes, (int)TerminalOptionValue.PensionerCompTaxExempt);
                        // Only when the loyalty option is on and neither comp exemption is set is
                        // the tax on the gratuity source also taken out. Every other case
                        // subtracts only the restricted tax.
                        if (!(isHotelComp || isPensionerComp))
                            return order.set_SUBTOT_tax_amt - order.set_SUBTOT_restricted_tax_amt - order.set_SUBTOT_gratsrc_tax_amt;
                        else if (isHotelComp && isPensionerComp)
                            return order.set_SUBTOT_tax_amt - order.set_SUBTOT_restricted_tax_amt;
                    }
                    return order.set_SUBTOT_tax_amt - order.set_SUBTOT_restricted_tax_amt;

                case 25: // 25: Subtotal Rounding Adjustment
                    return order.SubtotalRoundAmount;

                case 6: // 6: Gratuity amount
                    int grat_non_incl_total = 0;
                    if (theSubtype == 0)
                    {
                        int grat_incl_total = 0;
                        if (GetGratInclModeFlag())
                        {
                            foreach (Gratuity currentGratuity in order.Gratuities)
                            {
                                // BO #14430.4 - Tax Added to Incl. Gratuity / Service Charge Causing Taxes to be Counted incorrectly.
                                // Do not include inclusive grat otherwise it is counted twice in the Tax Summary (i.e, once for the 
                                // tax rule assigned to the tender, once for the tax rule assigned to the grat).
                                if (_configurationProvider.GetGratuities(_terminalAttributes).First(g => g.Id == currentGratuity.Id).IsInclusive)
                                    grat_incl_total += currentGratuity.Amount;
                            }
                        }

                        grat_non_incl_total = (int)(order.set_SUBTOT_grat_amt - grat_incl_total); // BO 17675 - Subtotal value issue with multiple tip addition
                    }
                    else
                    {
                        if (_configurationProvider.GetGratuities(_terminalAttributes).FirstOrDefault(t => t.Id == theSubtype) == null)
                            throw new ConfigurationNotFoundException(CHECK_SUBTOT_TYPE_REMOVE_PRO_TAX_BALANCE_PREAUTH, "Gratuity configuration could not be found.");

                        // These two subtype values are matched against the configured gratuity
                        // ids, but they return the open gratuity and open service charge amounts
                        // instead of a per-gratuity amount.
                        if (theSubtype == CHECK_SUBTOT_TYPE_BREAKAGE)
                            grat_non_incl_total = order.OpenGratuityAmount;
                        else if (theSubtype == CHECK_SUBTOT_TYPE_TAX_GRAND)
                            grat_non_incl_total = order.OpenServiceChargeAmount;
                        else
                        {
                            foreach (Gratuity gratuity in order.Gratuities)
                            {
                                if (gratuity.Id == theSubtype)
                                {
                                    grat_non_incl_total = gratuity.Amount;
                                    break;
                                }
                            }
                        }
                    }

                    return grat_non_incl_total;

                case 7: // 7: Subtotal Service amount
                    int service_non_incl_total = 0;
                    if (theSubtype == 0)
                    {
                        // US5365: Configurable Service Charge (Additional)
                        int service_incl_total = 0;
                        if (GetGratInclModeFlag())
                        {
                            foreach (Gratuity currentServiceCharge in order.ServiceCharges)
                            {
                                // First throws if a service charge on the check has no matching
                                // configured gratuity entry.
                                if (_configurationProvider.GetGratuities(_terminalAttributes).First(g => g.Id == currentServiceCharge.Id).IsInclusive)
                                    service_incl_total += currentServiceCharge.Amount;
                            }
                        }

                        service_non_incl_total = (int)(order.set_SUBTOT_service_amt - service_incl_total);
                    }
                    else
                    {
                        if (_configurationProvider.GetGratuities(_terminalAttributes).FirstOrDefault(t => t.Id == theSubtype) == null)
                            throw new ConfigurationNotFoundException(CHECK_SUBTOT_TYPE_REMOVE_PRO_TAX_BALANCE_PREAUTH, "Service Charge configuration could not be found.");

                        // US4089: Escheat - Customer Pickup
                        foreach (Gratuity serviceCharge in order.ServiceCharges)
                        {
                            if (serviceCharge.Id == theSubtype)
                            {
                                service_non_incl_total = serviceCharge.Amount;
                                break;
                            }
                        }
                    }

                    return service_non_incl_total;

                case 8: // 8: tip amount
                    return order.set_SUBTOT_tip_amt;

                case 9: // 00 tender amount
                    return order.set_SUBTOT_tender_amt;

                case 10: // 29 check balance
                    return order.set_SUBTOT_check_amt - order.set_SUBTOT_tender_amt;

                case 18:
                case 19: // 70 check balance after voiding the comp debit
                    {
                        // ER411: Comp Tender
                        long balance = order.set_SUBTOT_check_amt - order.set_SUBTOT_tender_amt;

                        // US5016: Pro Tax - Pre-Auth
                        if (CHECK_SUBTOT_TYPE_REMOVE_PRO_TAX_BALANCE_PREAUTH == theType)
                            balance = balance - order.set_SUBTOT_preauth_total_amt;

                        // Applies the remaining balance as a temporary comp tender, recomputes the
                        // subtotals, reads the balance that is left, then clears the comp tender
                        // and recomputes again so the order's subtotals are restored. Because
                        // these are side effects, this call is not read-only, and both
                        // UpdateSubtotals calls are needed to keep the order consistent.
                        order.CompTenderId = theSubtype;
                        order.CompTenderAmount = balance;

                        UpdateSubtotals(order);

                        balance = order.set_SUBTOT_check_amt - order.set_SUBTOT_tender_amt;

                        // US5016: Pro Tax - Pre-Auth
                        if (CHECK_SUBTOT_TYPE_REMOVE_PRO_TAX_BALANCE_PREAUTH == theType)
                            balance = balance - order.set_SUBTOT_preauth_total_amt;

                        order.CompTenderId = 0;
                        order.CompTenderAmount = 0;

                        UpdateSubtotals(order);

                        return balance;
                    }

                case 11: // 02 Subtotal Remaining tip
                    return order.set_SUBTOT_check_amt - order.set_SUBTOT_tip_amt;

                // US5016: Pro Tax - Pre-Auth
                case CHECK_SUBTOT_TYPE_PREAUTH:
                    // Subtype 2 gives the pre-auth tip total; every other subtype gives the
                    // pre-auth total.
                    switch (theSubtype)
                    {
                        case 2:
                            return order.set_SUBTOT_preauth_tip_amt;
                        default:
                            return order.set_SUBTOT_preauth_total_amt;
                    }

                case 14: // 14: Primary Tax amount
                    return CALC_SUBTOT_Primary_Tax(order);

                case 15: // 15: Secondary Tax amount
                    return CALC_SUBTOT_Secondary_Tax(order);

                case 16: // 16: 
                    // Removed Financials[j]->SUBTOT_tender_amt, since 
                    // Financials will now always be 'order->set_SUBTOT_tender_amt'.
                    return 0;

                case 17: // 17: 
                    // Removed Financials[j]->SUBTOT_tender_amt, since
                    // Financials will now always be 'order->set_SUBTOT_tender_amt'.
                    return 0;

                case 20:
                    long tempSplit = order.set_SUBTOT_split_tender_amt;
                    return tempSplit == 0 ? tempSplit : tempSplit;

                // TFS 7260
                case 21: // Calculated WRONG split value
                    return 0;

                case 22:
                    return 0;

                // SALE ONLY TAX
                case CHECK_SUBTOT_TYPE_VAT_CAT: // 23
                    return 0;

                // Open Check
                case 106:
                    return order.SubtotalRoundAmount;

                case (int)SubtotalsList.POINT_REDEMPTIONS:
                    return order.Payments.Where(p => CFG_GetTenderVerifyCodeId(p.TenderId) == TENDER_VC_CASINO_POINTS).Sum(p => (long)p.PaymentAmount);

                default:
                    // Any type that does not match a case above throws instead of returning 0.
                    throw new InvalidOperationException("Requested check subtotal type is not valid.");
            }
        }

        public long GetRemainingBalance(Order order, bool includeOvertenderAmounts = true)
        {
            long balance = GetSubtotAmount(order, CHECK_SUBTOT_TYPE_BALANCE, 0);
            long preAuthTotalAmount = GetSubtotAmount(order, CHECK_SUBTOT_TYPE_PREAUTH, 0);
            // The change and breakage amounts are added back, so tendering more than is due does
            // not leave a negative balance. For example, a balance of -500 with 500 in change
            // gives 0.
            return includeOvertenderAmounts ?
                balance - preAuthTotalAmount + order.Payments.Sum(p => p.ChangeAmount + p.BreakageAmount) :
                balance - preAuthTotalAmount;
        }

        /// <summary>
        /// Wrapper function to determine if this check in a checkclosable state.
        /// </summary>        
        /// <returns>True if so, false otherwise.</returns>
        public bool IsCheckClosable(Order order)
        {
            long lBalance = GetRemainingBalance(order); //#40287/#37773.7 - Ensure break adjustment or change due amounts are accounted for when considering check for closing
            // Both conditions must hold for the check to close: no balance is left after change
            // and breakage, and every tip in the subtotal is carried by a payment. An open tip
            // amount therefore keeps the check open.
            return lBalance == 0 && order.set_SUBTOT_tip_amt == order.Payments.Sum(t => t.TipAmount);
        }

        /// <summary>
        /// Calculates the preauth total amount.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static long CALC_SUBTOT_preauth_total_amt(Order order)
        {
            return order.PreAuthorizations.Sum(t => t.CurrentAuthAmount);
        }

        /// <summary>
        /// calcs the preauth tip sub total.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static long CALC_SUBTOT_preauth_tip_amt(Order order)
        {
            return order.PreAuthorizations.Sum(t => t.TipAmount);
        }

        private void UpdateODDiscounts2(Order order)
        {
            var itemIndexDictionary = new Dictionary<int, int>();

            foreach (var checkDiscount in order.Discounts)
            {
                checkDiscount.TotalItems = 0;

                // The first discount with a given id gets index 0, and each later duplicate gets
                // the next index. This index chooses which of an item's several amounts for that
                // id belongs to this discount.
                if (!itemIndexDictionary.ContainsKey(checkDiscount.Id))
                {
                    itemIndexDictionary.Add(checkDiscount.Id, 0);
                }
                else
                {
                    itemIndexDictionary[checkDiscount.Id] = itemIndexDictionary[checkDiscount.Id] + 1;
                }

                checkDiscount.TotalAmount = 0;

                foreach (var item in order.Items)
                {
                    // Items with no check-level amount for this discount are skipped and are not
                    // counted in TotalItems.
                    var discountData = item.CheckLevelDiscountAmounts.Where(d => d.DiscountId == checkDiscount.Id).ToList();
                    if (discountData.Count == 0)
                        continue;

                    if (discountData.Count > 1)
                    {
                        // An index past the end of the item's matching amounts throws; this
                        // happens when the check holds more duplicates of an id than the item has
                        // amounts for.
                        var discountAmountIndex = itemIndexDictionary[checkDiscount.Id];
                        checkDiscount.TotalAmount += discountData[discountAmountIndex].Amount;

                        discountAmountIndex += 1;
                    }
                    else
                    {
                        checkDiscount.TotalAmount += discountData[0].Amount;
                    }

                    checkDiscount.TotalItems += 1;
                }
            }
        }
    }
}
