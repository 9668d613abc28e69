/*
 * Computes an order's financial subtotals in integer minor currency units (pennies).
 * UpdateSubtotals is the entry point. It looks up the order's check type, and for an order that is
 * not closed it either runs the VAT-mode financials or rebuilds discounts, revenue, gratuities,
 * taxes and VAT collections. It then fills the order's SUBTOT_ fields through the CALC_SUBTOT_
 * helpers, whose order matters because later totals read fields set by earlier ones. Last, it
 * spreads tax rounding pennies across entities and reallocates gratuities, service charges and
 * tips to employees. The configuration fields are instance state that each UpdateSubtotals call
 * overwrites.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using Tax = DalveRio.Pos.Terminal.Transactions.Financial.Tax;
using Gratuity = DalveRio.Pos.Terminal.Transactions.Financial.Gratuity;


namespace DalveRio.Pos.Terminal.OrderLogic
{
    public partial class OrderCalculator
    {
        #region fields

        private readonly TerminalInstanceAttributes _terminalAttributes;
        private readonly ITerminalConfigurationProvider _configurationProvider;
        /// <summary>
        /// Set by UpdateSubtotals and read by CALC_SUBTOT_round_amt for RoundBasis and RoundType,
        /// so rounding depends on UpdateSubtotals having resolved the check type first.
        /// </summary>
        private CheckType _checkTypeCfg;
        private DiscountRule _discountRule;
        /// <summary>
        /// Filled only on the non-VAT branch of UpdateSubtotals and filtered to the order's check
        /// type, so it keeps whatever an earlier call left when the VAT branch runs.
        /// </summary>
        private List<CheckTypeTaxGroupTax> _checkTypeTaxGroupsTaxIdsCfg;
        private List<CheckTypeGratuityTax> _checkTypeGratuityTaxIdsCfg;
        private List<Configuration.Tax> _taxesCfg;
        /// <summary>
        /// Created empty in the constructor; unlike the configuration fields, it is never null.
        /// </summary>
        private Dictionary<int, SeatSubtotals> _seatRawData;
        private Dictionary<int, int> giGratInclAmt;
        private Dictionary<int, int> giSvcChgInclAmt;
        private bool _isTermOpt147;

        /// <summary>
        /// Powers of two, so these values can be combined and tested as bit flags.
        /// </summary>
        private const int NONEARN_ALL = 1;
        private const int NONREDEEM_ALL = 2;
        private const int NONEARN_PARTIAL = 4;
        private const int NOREDEEM_PARTIAL = 8;
        #endregion

        #region Consts
        private const int TENDER_VC_CASINO_VOUCHER = 97;
        private const int TENDER_VC_CASINO_POINTS = 98;
        private const int TENDER_VC_KONAMI_VOUCHER = 99;
        private const int TENDER_VC_LOYALTY = 175;
        private const int MAX_DISCS_BY_TYPE = 8;
        private const int PRIMARY_TAX_CAT_ID = 1;

        // Slot #s refer to those in table TranSubtotals.LTR3.
        public const int CHECK_SUBTOT_TYPE_ALL = 1;      // N/a
        public const int CHECK_SUBTOT_TYPE_SALES_NET = 2;
        public const int CHECK_SUBTOT_TYPE_SALES_GROSS = 3;
        public const int CHECK_SUBTOT_TYPE_DISCOUNT = 4;
        public const int CHECK_SUBTOT_TYPE_TAX = 5;
        public const int CHECK_SUBTOT_TYPE_GRAT = 6;
        public const int CHECK_SUBTOT_TYPE_SERVICE = 7;
        public const int CHECK_SUBTOT_TYPE_TIP = 8;
        public const int CHECK_SUBTOT_TYPE_TENDER = 9;    // N/a
        public const int CHECK_SUBTOT_TYPE_BALANCE = 10;
        public const int CHECK_SUBTOT_TYPE_TOTAL = 11;
        public const int CHECK_SUBTOT_TYPE_PREAUTH = 12;
        public const int CHECK_SUBTOT_TYPE_BALANCE_WITH_PREAUTH = 13;
        public const int CHECK_SUBTOT_TYPE_PRIMARY_TAX = 14;   // N/a
        public const int CHECK_SUBTOT_TYPE_SECONDARY_TAX = 15;   // N/a        
        public const int CHECK_SUBTOT_TYPE_PRIMARY_VAT = 16;   // N/a
        public const int CHECK_SUBTOT_TYPE_SECONDARY_VAT = 17;   // N/a
        public const int CHECK_SUBTOT_TYPE_REMOVE_PRO_TAX_BALANCE = 18;
        public const int CHECK_SUBTOT_TYPE_REMOVE_PRO_TAX_BALANCE_PREAUTH = 19;
        public const int CHECK_SUBTOT_TYPE_SPLIT_TENDER_AMT = 20;
        public const int CHECK_SUBTOT_TYPE_SPLIT_TENDER_BASIS = 21;
        public const int CHECK_SUBTOT_TYPE_VAT = 22; // N/a
        public const int CHECK_SUBTOT_TYPE_VAT_CAT = 23; // N/a
        public const int CHECK_SUBTOT_TYPE_TAX_UNRESTRICTED = 24;
        public const int CHECK_SUBTOT_TYPE_ROUND_AMT = 25;

        /// <summary>
        /// UpdateEmpTipGrats compares gratuity ids against BREAKAGE and TAX_GRAND, so these values
        /// also act as gratuity ids there.
        /// </summary>
        public const int CHECK_SUBTOT_TYPE_BREAKAGE = 101;    // N/a
        public const int CHECK_SUBTOT_TYPE_TAX_GRAND = 102;    // N/a
        public const int CHECK_SUBTOT_TYPE_TOTAL_NO_TIP = 103;
        public const int CHECK_SUBTOT_TYPE_BAL_UNAUTH = 104;
        public const int CHECK_SUBTOT_TYPE_CHANGE = 105;
        public const int CHECK_SUBTOT_TYPE_ROUND = 106;
        public const int CHECK_SUBTOT_TYPE_REV_NET = 107;   // N/a
        public const int CHECK_SUBTOT_TYPE_REV_GROSS = 108;  // N/a
        public const int CHECK_SUBTOT_TYPE_TAX_INCL = 109;  // N/a

        //  Check Level Tax Override
        private const int CHECKTYPE_TAX_OVERRIDE_NONE = 0;
        private const int CHECKTYPE_TAX_OVERRIDE_INCLUSIVE = 1;
        private const int CHECKTYPE_TAX_OVERRIDE_NON_INCLUSIVE = 2;

        // Seat (row) numbers for COLxSubTotalsCalc, COLxRevSubTotalsCalc, and COLxTaxSubTotalsCalc.
        private const int SEAT_ALL = 0;
        private const int SEAT_REV = 1;
        private const int SEAT_DISC = 2;
        private const int SEAT_TAX = 3;
        private const int SEAT_GRATSC = 4;
        private const int RESTRICTED_SEAT_NUM = 26;

        private const int DefaultPriceLevelId = 1;

        #endregion

        /// <summary>
        /// Only the injected dependencies and _seatRawData are set here; the check type and tax
        /// configuration stay null until UpdateSubtotals loads them.
        /// </summary>
        public OrderCalculator(TerminalInstanceAttributes terminalAttributes, ITerminalConfigurationProvider configurationProvider)
        {
            _terminalAttributes = terminalAttributes;
            _configurationProvider = configurationProvider;
            _seatRawData = new Dictionary<int, SeatSubtotals>();
        }

        /// <summary>
        /// This is the main method that performs all subtotal calculations for an order.
        /// </summary>
        public void UpdateSubtotals(Order order)
        {
            // Fails before any configuration is read, so a null order never reaches the
            // calculation steps.
            if (order == null)
                throw new InvalidCheckOrderOperation("Check cannot be null.");

            InitializeOrderCalculationSettings(order);

            // FirstOrDefault yields null when no check type has the order's CheckTypeId; that case
            // throws below, so later rounding never reads a null _checkTypeCfg.
            _checkTypeCfg = _configurationProvider.GetCheckTypes(_terminalAttributes).FirstOrDefault(c => c.Id == order.CheckTypeId);
            if (_checkTypeCfg == null)
                throw new ConfigurationNotFoundException(
                    CHECK_SUBTOT_TYPE_SECONDARY_TAX, order.CheckTypeId, "CheckType");

            // A closed order keeps its stored revenue, taxes and gratuities; only the SUBTOT_
            // fields are recomputed from them, and CALC_SUBTOT_round_amt returns the stored round
            // amount.
            if (order.Status != OrderStatus.Closed)
            {
                if (GetMandarinVatModeEnabled(order))
                {
                    CalculateVatModeFinancials(order);
                }
                else
                {
                    // Only tax groups for this order's check type are kept, and the full tax list
                    // is loaded, before the rebuild steps that follow.
                    _checkTypeTaxGroupsTaxIdsCfg = _configurationProvider.CheckTypeTaxGroupTaxes(_terminalAttributes)
                        .Where(i => i.CheckTypeId == order.CheckTypeId).ToList();

                    _taxesCfg = _configurationProvider.Taxes(_terminalAttributes).ToList();

                    // The rebuild steps run in a fixed sequence; UpdateVatCollections comes last
                    // because its CalcVatData call must follow the financial calculations.
                    ClearDiscounts(order);

                    AddUpdateRevenue(order);

                    AddUpdateGratuities(order);

                    AddUpdateTaxes(order);

                    UpdateVatCollections(order);
                }
            }

            // Sales and discount subtotals are set before UpdateODDiscounts2 and before the round
            // and check amounts, which read these fields off the order.
            order.SUBTOT_sales_amt = CALC_SUBTOT_sales_amt(order);
            order.SUBTOT_disc_amt = CALC_SUBTOT_disc_amt(order);
            order.SUBTOT_disc_amt_net = CALC_SUBTOT_disc_amt_net(order);

            if (!MandarinVat())
            {
                // Runs only when MandarinVat() is false, and before the tax subtotals are taken.
                UpdateODDiscounts2(order);
            }

            order.SUBTOT_tax_amt = CALC_SUBTOT_tax_amt(order);
            order.SUBTOT_tax_amt_ti = CALC_SUBTOT_tax_amt_ti(order);
            order.SUBTOT_grat_amt = CALC_SUBTOT_grat_amt(order);
            order.SUBTOT_service_amt = CALC_SUBTOT_service_amt(order);
            order.SUBTOT_tip_amt = CALC_SUBTOT_tip_amt(order);
            order.SUBTOT_tender_amt = CALC_SUBTOT_tender_amt(order);
            order.SUBTOT_preauth_total_amt = CALC_SUBTOT_preauth_total_amt(order);
            order.SUBTOT_preauth_tip_amt = CALC_SUBTOT_preauth_tip_amt(order);
            // Must follow the tax, gratuity and service subtotals it sums, and precede
            // SUBTOT_check_amt, which adds SubtotalRoundAmount.
            order.SubtotalRoundAmount = CALC_SUBTOT_round_amt(order);
            order.SUBTOT_check_amt = CALC_SUBTOT_check_amt(order);

            // For Vat Mode, we need to adjust revenue, if necessary for rounding errors,
            // because revenue is used to report the total collections.
            // One penny of rounding can occur in some calculations.
            if (order.IsVatMode)
            {
                // Difference between the check total and its reported parts. Example: check 1001,
                // gross revenue 900, tax-included 100, and zero gratuity, service, tip and
                // discount give 1.
                int roundingAmount =
                    (int)(order.SUBTOT_check_amt - order.Revenues.GrossRevenueAmount
                    - order.Gratuities.TotalChargeAmount
                    - order.ServiceCharges.TotalChargeAmount
                    - order.SUBTOT_tax_amt_ti - order.SUBTOT_tip_amt + order.SUBTOT_disc_amt);

                if (roundingAmount != 0)
                {
                    int lastRevId = order.Revenues.Count - 1;
                    Revenue lastRev = order.Revenues[lastRevId];
                    // The last revenue absorbs the difference, less the subtotal round amount, so
                    // cash rounding stays out of the shift. With rounding 1 and round 0, its tax
                    // drops by 1 and its revenue rises by 1, leaving the total unchanged.
                    lastRev.RevenueTaxAmountTaxIncluded -= roundingAmount - order.SubtotalRoundAmount;
                    lastRev.RevenueAmountTaxIncluded += roundingAmount - order.SubtotalRoundAmount;
                }
            }
            else
            {
                foreach (Tax tax in order.Taxes)
                {
                    // Fixed-amount taxes are left as they are and not reconciled against entity
                    // shares.
                    if (tax.IsFixAmount)
                        continue;

                    // Check that the sum of the entity taxes add up to the order tax, otherwise adjust.
                    List<EntityTaxData> entityTaxes = new List<EntityTaxData>(order.Items.Count + 2);
                    // Gathers the share of this tax from non-void items, then non-removed service
                    // charges and gratuities. Each entity contributes only its first entry with a
                    // matching TaxId.
                    order.Items.ForEach(i =>
                    {
                        bool itemTaxFound = i.Taxes.Any(t => t.TaxId == tax.Id);
                        if (!i.IsVoid && itemTaxFound)
                        {
                            EntityTaxData entityTaxData = i.Taxes.First(t => t.TaxId == tax.Id);
                            if (entityTaxData != null)
                            {
                                entityTaxes.Add(entityTaxData);
                            }
                        }
                    });
                    order.ServiceCharges.ForEach(sc =>
                    {
                        bool scTaxFound = sc.Taxes.Any(t => t.TaxId == tax.Id);
                        if (!sc.IsRemoved && scTaxFound)
                        {
                            EntityTaxData entityTaxData = sc.Taxes.First(t => t.TaxId == tax.Id);
                            if (entityTaxData != null)
                            {
                                entityTaxes.Add(entityTaxData);
                            }
                        }
                    });
                    order.Gratuities.ForEach(g =>
                    {
                        bool gratFound = g.Taxes.Any(t => t.TaxId == tax.Id);
                        if (!g.IsRemoved && gratFound)
                        {
                            EntityTaxData entityTaxData = g.Taxes.First(t => t.TaxId == tax.Id);
                            if (entityTaxData != null)
                            {
                                entityTaxes.Add(entityTaxData);
                            }
                        }
                    });

                    // No entity carries this tax, so there is nothing to balance against the order
                    // tax.
                    if (entityTaxes.Count == 0)
                    {
                        continue;
                    }

                    // Entity amounts are doubles in currency units. Their sum is rounded to
                    // DecimalDigits and converted to pennies, so the comparison with
                    // TotalTaxAmount is exact in integers.
                    int entityTaxTotal = ((int)MoneyTools.ToPennies(Math.Round(entityTaxes.Sum(e => e.TaxAmount), _terminalAttributes.DecimalDigits), _terminalAttributes.CurrencyDivisor));
                    int taxRoundingAmount = entityTaxTotal - tax.TotalTaxAmount;

                    if (taxRoundingAmount != 0)
                    {
                        // A positive difference means the entities total too much, so each step
                        // takes one penny off; a negative difference adds one.
                        double roundingIncrement = taxRoundingAmount > 0 ? -MoneyTools.PenniesToDouble(1, _terminalAttributes.CurrencyDivisor) : MoneyTools.PenniesToDouble(1, _terminalAttributes.CurrencyDivisor);

                        int i = 0;
                        // One penny per entity, round-robin. Example: shares 0.34, 0.33 and 0.34
                        // give 101 against an order tax of 100, so the first share becomes 0.33
                        // and the loop stops.
                        while (taxRoundingAmount != 0 && i < entityTaxes.Count)
                        {
                            entityTaxes[i].TaxAmount += roundingIncrement;
                            taxRoundingAmount += roundingIncrement < 0 ? -1 : 1;
                            // Wraps back to the first entity, so a difference larger than the
                            // entity count still gets spread until it reaches zero.
                            if (++i == entityTaxes.Count) i = 0;
                        }
                    }
                }
            }

            // Runs last because it reads SUBTOT_tip_amt and the gratuity amounts settled above.
            UpdateEmpTipGrats(order);
        }

        /// <summary>
        /// Static refresh of the SUBTOT_ fields from the order's current components. It recomputes
        /// no round amount, so the stored SubtotalRoundAmount flows into the check total. It also
        /// skips UpdateODDiscounts2 and the tax penny reconciliation.
        /// </summary>
        public static void UpdateOrderSubtotalFields(Order order)
        {
            order.SUBTOT_sales_amt = CALC_SUBTOT_sales_amt(order);
            order.SUBTOT_disc_amt = CALC_SUBTOT_disc_amt(order);
            order.SUBTOT_disc_amt_net = CALC_SUBTOT_disc_amt_net(order);

            order.SUBTOT_tax_amt = CALC_SUBTOT_tax_amt(order);
            order.SUBTOT_tax_amt_ti = CALC_SUBTOT_tax_amt_ti(order);
            order.SUBTOT_grat_amt = CALC_SUBTOT_grat_amt(order);
            order.SUBTOT_service_amt = CALC_SUBTOT_service_amt(order);
            order.SUBTOT_tip_amt = CALC_SUBTOT_tip_amt(order);
            order.SUBTOT_tender_amt = CALC_SUBTOT_tender_amt(order);
            order.SUBTOT_preauth_total_amt = CALC_SUBTOT_preauth_total_amt(order);
            order.SUBTOT_preauth_tip_amt = CALC_SUBTOT_preauth_tip_amt(order);
            order.SUBTOT_check_amt = CALC_SUBTOT_check_amt(order);
        }

        /// <summary>
        /// Rebuilds each employee's gratuity, service charge and tip totals from scratch on every
        /// call.
        /// </summary>
        private void UpdateEmpTipGrats(Order order)
        {
            // Get list of all gratuities and service changes
            List<Gratuity> gratuitiesAndServCharges = new List<Gratuity>(order.Gratuities);
            gratuitiesAndServCharges.AddRange(order.ServiceCharges);

            // Clear current allocation amounts.
            order.EmployeeTipGratuities?.ForEach(etg =>
            {
                // Existing entries are zeroed rather than removed, so repeated runs rebuild the
                // totals instead of adding to earlier ones.
                etg.GratuityAmount = etg.ServiceChargeAmount = etg.TipAmount = 0;
            });

            // Allocate Gratuities and Service Charges
            foreach (Gratuity gsc in gratuitiesAndServCharges)
            {
                // Zero amounts and entries with no allocated employee (id 0) add nothing.
                if (gsc.Amount == 0 || gsc.AllocatedEmployeeId == 0) continue;
                // These entries are skipped while an open gratuity or open service charge exists.
                // The open amounts are added separately below, but only when MandarinVat() is
                // false.
                if (gsc.Id == CHECK_SUBTOT_TYPE_BREAKAGE && order.OpenGratuity != null) continue;
                if (gsc.Id == CHECK_SUBTOT_TYPE_TAX_GRAND && order.OpenServiceCharge != null) continue;

                // Amounts for the same employee accumulate into the single entry this call
                // returns.
                EmployeeTipGratuity etg = order.FindEmpTipGratElseAdd(gsc.AllocatedEmployeeId);

                // The IsServiceCharge flag, not which source list the entry came from, picks the
                // bucket it is added to.
                if (gsc.IsServiceCharge) etg.ServiceChargeAmount += gsc.Amount;
                else etg.GratuityAmount += gsc.Amount;
            }

            if (!MandarinVat())
            {
                // Open Gratuity
                if (order.OpenGratuity != null && order.OpenGratuity.AllocatedEmployeeId != 0)
                {
                    EmployeeTipGratuity etg = order.FindEmpTipGratElseAdd(order.OpenGratuity.AllocatedEmployeeId);
                    etg.GratuityAmount += order.OpenGratuityAmount;
                }

                // Open Service Charge
                if (order.OpenServiceCharge != null && order.OpenServiceCharge.AllocatedEmployeeId != 0)
                {
                    EmployeeTipGratuity etg = order.FindEmpTipGratElseAdd(order.OpenServiceCharge.AllocatedEmployeeId);
                    etg.ServiceChargeAmount += order.OpenServiceChargeAmount;
                }
            }

            // Tips
            if (order.SUBTOT_tip_amt != 0)
            {
                // The whole tip goes to the order's server. It is assigned rather than added, so
                // it replaces the tip that was zeroed above.
                EmployeeTipGratuity etg = order.FindEmpTipGratElseAdd(order.ServerId);
                etg.TipAmount = (int)order.SUBTOT_tip_amt;
            }
        }

        private void UpdateVatCollections(Order order)
        {
            // Outside VAT mode the order's VAT fields are left untouched.
            if (!order.IsVatMode) return;

            // CalcVatData must be run after financials are calculated
            CalcVatData(order);

            // Use double to floating point arithmetic precision, then round when storing in order.

            // Taxes
            foreach (Tax tax in order.Taxes)
            {
                // Converts a double amount to minor units, rounding halves away from zero.
                // Example: 0.125 with divisor 100 gives 12.5, which becomes 13.
                tax.TaxAmountTaxIncluded = (int)Math.Round(tax.VatTaxAmount * _terminalAttributes.CurrencyDivisor, 0, MidpointRounding.AwayFromZero);
                // Discounts are stored negated, so a positive VAT discount becomes a negative
                // integer amount.
                tax.DiscountAmount = (int)Math.Round(tax.VatDiscountAmount * _terminalAttributes.CurrencyDivisor, 0, MidpointRounding.AwayFromZero) * -1;
            }

            // Revenue
            foreach (Revenue revenue in order.Revenues)
            {
                // Accumulate in double type
                double taxAmount = 0;
                double revAmount = 0;
                double discAmount = 0;

                // Sums all of this revenue's tax entries as doubles so rounding happens once per
                // revenue, not once per entry.
                revenue.Taxes.ForEach(t =>
                {
                    taxAmount += t.TaxAmount;
                    revAmount += t.RevenueAmount;
                    discAmount += t.DiscountAmount;
                });

                // Store in int totals
                revenue.DiscountAmountTaxIncluded = ((int)Math.Round(discAmount * _terminalAttributes.CurrencyDivisor, 0, MidpointRounding.AwayFromZero)) * -1;
                revenue.RevenueTaxAmountTaxIncluded = (int)Math.Round(taxAmount * _terminalAttributes.CurrencyDivisor, 0, MidpointRounding.AwayFromZero);
                // The revenue amount is stored net of tax. Example: revenue 1.10 and tax 0.10 with
                // divisor 100 give 100.
                revenue.RevenueAmountTaxIncluded = (int)Math.Round((revAmount - taxAmount) * _terminalAttributes.CurrencyDivisor, 0, MidpointRounding.AwayFromZero);
            }

            // Gratuities
            foreach (Gratuity gratuity in order.Gratuities)
                gratuity.Amount = (int)Math.Round(gratuity.Taxes.Sum(t => t.TaxBasisAmount) * _terminalAttributes.CurrencyDivisor, 0);

            // Service Charges
            foreach (Gratuity svc in order.ServiceCharges)
                svc.Amount = (int)Math.Round(svc.Taxes.Sum(t => t.TaxBasisAmount) * _terminalAttributes.CurrencyDivisor, 0);
        }

        /// <summary>
        /// Chooses one of three sources: VAT mode sums tax-entry revenue as doubles, MandarinVat()
        /// uses only tax-included revenue, and otherwise regular and tax-included revenue are
        /// added.
        /// </summary>
        private static int CALC_SUBTOT_sales_amt(Order order)
        {
            long amt = 0;
            double vatAmt = 0; // type double for data entry VAT calculations 

            foreach (Revenue revenue in order.Revenues)
            {
                // In VAT mode the double total is converted to pennies once after the loop, using
                // the enterprise decimal digits rather than the terminal divisor.
                if (order.IsVatMode) vatAmt += revenue.Taxes.Sum(t => t.RevenueAmount);
                else if (MandarinVat())
                {
                    amt += revenue.RevenueAmountTaxIncluded;
                }
                else
                {
                    amt += revenue.RevenueAmountRegular;
                    amt += revenue.RevenueAmountTaxIncluded;
                }
            }

            // Convert vat amount to pennies amt 
            if (order.IsVatMode)
                amt = (int)Math.Round((double)MoneyTools.ToPennies(vatAmt, MoneyTools.CurrencyDigitsToDivisor(order.EnterpriseDecimalDigits)));

            // The bound of ±2,000,000,000 keeps the long inside int range before the cast below;
            // anything beyond it throws instead of wrapping.
            if (amt > 2000000000 || amt < (-2000000000))
                throw new InvalidCheckOrderOperation(OrderErrorCodes.NumberExceedsMaximumAcceptedAmount, 
                    $"Invalid maximum or minimum check amount [{amt}]");

            int sales = (int)amt;
            return sales;
        }

        /// <summary>
        /// Gross item total in pennies. For a refund each price is negated; for example, items of
        /// 500 and 300 on a refund give -800.
        /// </summary>
        private static long CALC_SUBTOT_gross_sales_amt(Order order)
        {
            long amt = 0;
            int sign = order.IsRefund ? -1 : 1;

            // Void items (IsVoid) add nothing, returned items add their negative price; refunds negate each price.
            if (order.Items.Count < 1) return 0;

            foreach (OrderItem item in order.Items)
            {
                // Void items are skipped.
                if (item.IsVoid) continue;
                amt += (item.TotalPrice * sign);
            }

            return amt;
        }

        /// <summary>
        /// Returns 0 when MandarinVat() is true, since no tax is summed then; otherwise it sums
        /// every order tax and applies the same int-range bound as sales.
        /// </summary>
        private static long CALC_SUBTOT_tax_amt(Order order)
        {
            long amt = 0;

            if (!MandarinVat())
            {
                foreach (Tax tax in order.Taxes)
                    amt += tax.TaxAmount;
            }

            if (amt > 2000000000 || amt < (-2000000000))
                throw new InvalidCheckOrderOperation(OrderErrorCodes.NumberExceedsMaximumAcceptedAmount,
                    $"Invalid maximum or minimum check amount [{amt}]");

            return amt;
        }

        /// <summary>
        /// Sums the tax-included portion of every tax with no mode check, so VAT-mode tax reaches
        /// the round and check totals only through this field.
        /// </summary>
        private static long CALC_SUBTOT_tax_amt_ti(Order order)
        {
            long amt = 0;

            foreach (Tax tax in order.Taxes)
                amt += tax.TaxAmountTaxIncluded;

            return amt;
        }

        /// <summary>
        /// Each order tax is matched to its configured tax by id. First throws if an order tax id
        /// has no configuration entry, and the provider's tax list is fetched again on every pass.
        /// </summary>
        private int CALC_SUBTOT_Primary_Tax(Order order)
        {

            int ama = 0;

            foreach (Tax tax in order.Taxes)
            {
                Configuration.Tax configTax = _configurationProvider.Taxes(_terminalAttributes).First(t => t.Id == tax.Id);

                if (configTax.TaxCategoryId == PRIMARY_TAX_CAT_ID)
                {
                    ama += tax.TaxAmount;
                }
            }

            int amt = ama;
            return amt;
        }

        /// <summary>
        /// Mirror of CALC_SUBTOT_Primary_Tax: sums taxes in every category other than the primary
        /// one.
        /// </summary>
        private int CALC_SUBTOT_Secondary_Tax(Order order)
        {
            int amm = 0;

            foreach (Tax tax in order.Taxes)
            {
                Configuration.Tax configTax = _configurationProvider.Taxes(_terminalAttributes).First(t => t.Id == tax.Id);

                if (configTax.TaxCategoryId != PRIMARY_TAX_CAT_ID)
                {
                    amm += tax.TaxAmount;
                }
            }

            int amt = amm;
            return amt;
        }

        /// <summary>
        /// Same primary-category match, but it sums the tax-included amounts.
        /// </summary>
        private int CALC_SUBTOT_Primary_Vat(Order order)
        {
            int amat = 0;

            foreach (Tax tax in order.Taxes)
            {
                Configuration.Tax configTax = _configurationProvider.Taxes(_terminalAttributes).First(t => t.Id == tax.Id);

                if (configTax.TaxCategoryId == PRIMARY_TAX_CAT_ID)
                {
                    amat += tax.TaxAmountTaxIncluded;
                }
            }

            int amt = amat;

            return amt;
        }

        /// <summary>
        /// A closed order keeps its stored round amount, so closing fixes the rounding.
        /// </summary>
        private int CALC_SUBTOT_round_amt(Order order)
        {
            if (order.Status == OrderStatus.Closed) return order.SubtotalRoundAmount;

            long amt;

            // In VAT mode tax is already inside sales, so only the non-VAT total adds the tax
            // fields. Tip and the previous round amount are left out of the basis.
            if (order.IsVatMode)
            {
                amt = order.SUBTOT_sales_amt - order.SUBTOT_disc_amt_net
                + order.SUBTOT_grat_amt + order.SUBTOT_service_amt;
            }
            else
            {
                amt = order.SUBTOT_sales_amt - order.SUBTOT_disc_amt_net
                + order.SUBTOT_tax_amt + order.SUBTOT_tax_amt_ti
                + order.SUBTOT_grat_amt + order.SUBTOT_service_amt;
            }

            int roundAmount = MoneyTools.CalculateRoundAmount(amt, _checkTypeCfg.RoundBasis, _checkTypeCfg.RoundType);
            // Returns the adjustment, not the rounded total, plus any cash tender rounding.
            // Example: basis 1003 rounded by the check type to 1005, with no cash rounding, gives
            // 2.
            return (int)(roundAmount - amt + order.CashTenderRoundAmount);
        }

        /// <summary>
        /// Grand total built from the subtotal fields already on the order, so every one of them,
        /// including SubtotalRoundAmount, must be set before this is called.
        /// </summary>
        private static long CALC_SUBTOT_check_amt(Order order)
        {
            long amt;

            if (order.IsVatMode)
            {
                amt = order.SUBTOT_sales_amt - order.SUBTOT_disc_amt_net
                    + order.SUBTOT_grat_amt + order.SUBTOT_service_amt
                    + order.SUBTOT_tip_amt + order.SubtotalRoundAmount;
            }
            else
            {
                amt = order.SUBTOT_sales_amt - order.SUBTOT_disc_amt_net
                        + order.SUBTOT_tax_amt + order.SUBTOT_tax_amt_ti
                        + order.SUBTOT_grat_amt + order.SUBTOT_service_amt
                        + order.SUBTOT_tip_amt + order.SubtotalRoundAmount;
            }

            if (amt > 2000000000 || amt < (-2000000000))
                throw new InvalidCheckOrderOperation(OrderErrorCodes.NumberExceedsMaximumAcceptedAmount,
                    $"Invalid maximum or minimum check amount [{amt}]");

            return amt;
        }

        /// <summary>
        /// With theDiscid at 0 or below, every discounted non-void item counts; a positive id keeps
        /// only items with that DiscountId. Refunds negate each amount.
        /// </summary>
        private static int CALC_SUBTOT_disc_amt(Order order, long theDiscid = 0)
        {
            int amt = 0;
            int sign = order.IsRefund ? -1 : 1;
            foreach (OrderItem item in order.Items)
            {
                if (item.IsVoid) continue;
                // Items with no discount (DiscountId 0) are skipped even when totalling all
                // discounts.
                if (item.DiscountId == 0) continue;
                if ((item.DiscountId == theDiscid) || theDiscid <= 0) amt += item.DiscountAmount * sign;

            }

            return amt;
        }
    }
}
