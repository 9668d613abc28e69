/*
 * Builds the order's tax entries and each item's and gratuity's tax lines from configuration, and
 * finds which employee a gratuity is allocated to. AddUpdateTaxes clears order.Taxes and rebuilds
 * it on every call. It sends each non-void item down one of two paths: a tax-included path that
 * backs tax out of the price, or an added-tax path that applies rates to a basis net of discount.
 * Along the way it keeps running per-tax sums and per-seat raw data. Taxes on gratuities and
 * service charges are then added in, and actual sales and gratuity bases are derived last.
 * Removable taxes are scaled down by the share of the order paid with auto-remove-tax tenders, so
 * results depend on the order's payments and subtotal fields at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities; // MoneyTools
using Tax = DalveRio.Pos.Terminal.Configuration.Tax;

namespace DalveRio.Pos.Terminal.OrderLogic
{
    /// <summary>
    /// Computes tax/gratuity allocations for an Order.
    /// </summary>
    public partial class OrderCalculator
    {
        /// <summary>
        /// Gets the gratuity allocation employee ID based on the gratuity's allocation type.
        /// </summary>
        private int GetGratAllocEmpId(Order order, Configuration.Gratuity gratuityCfg)
        {
            // Clearing and any unlisted allocation type both yield 0 rather than an employee ID.
            switch ((GratuityAllocationType)gratuityCfg.AllocateType)
            {
                case GratuityAllocationType.Server:
                    return order.ServerId;

                case GratuityAllocationType.Cashier:
                    return order.CashierId;

                case GratuityAllocationType.Employee:
                    return gratuityCfg.AllocateEmployeeId;

                case GratuityAllocationType.Clearing:
                    return 0;

                default:
                    return 0;
            }
        }

        // ------------------------------------------------------------------
        // Internal tax accumulation (called on every item)
        // ------------------------------------------------------------------
        private void AddUpdateTaxes(Order order)
        {
            // Rebuilt on each call so it holds only gratuity taxes flagged
            // IsSalesTaxBasisFromGrat; the gratuity section below reads this field.
            _checkTypeGratuityTaxIdsCfg = _configurationProvider.CheckTypeGratuityTaxes(_terminalAttributes)
                .Where(g => g.IsSalesTaxBasisFromGrat)
                .ToList();

            // prepare raw-data buckets if not done yet
            if (_seatRawData == null) _seatRawData = new Dictionary<int, SeatSubtotals>();

            // clear order-level taxes
            order.Taxes.Clear();

            // --- item taxes ---
            int basisAmount;
            // gratIncl is the item's taxable basis in both paths; taxSecond is the item's total
            // included tax in the tax-included path.
            int gratIncl = 0, taxSecond = 0;
            int itemTotalPrice = 0;
            int allottedTaxIncluded = 0;
            int discAmount = 0;
            // taxIDFixedArray records the first tax seen with a positive threshold, and blFixIt
            // records whether its sales basis exceeded that threshold. Both persist across items,
            // so the threshold is tested only once per call.
            int taxIDFixedArray = 0;
            bool blFixIt = false;
            // This flag is declared outside the item loop. A fixed-amount tax skips the threshold
            // handling only for itself; later taxes and items still use this flag.
            bool includeSecondTax = CFG_GetTermOptFlag(302);

            // Per-tax running totals across all items. The item sums of basis and discount are
            // reused by the gratuity section; the tax sum is kept unrounded so only the total is
            // rounded.
            Dictionary<int, int> dictBasisSum = new Dictionary<int, int>();
            Dictionary<int, int> dictDiscSum = new Dictionary<int, int>();
            Dictionary<int, double> dictTaxSum = new Dictionary<int, double>();

            // Refund orders sign bases, discounts and fixed amounts negative.
            int refundMult = order.IsRefund ? -1 : 1;

            for (int iItemCtr = 0; iItemCtr < order.Items.Count; iItemCtr++)
            {
                var item = order.Items[iItemCtr];
                if (item.IsVoid) continue;

                var cfgItem = _configurationProvider.GetItemById(_terminalAttributes, item.Id);

                discAmount = item.DiscountAmount;

                bool useTaxIncl;
                int iSeatNum;

                if (UseTaxIncluded(order, item))
                {
                    useTaxIncl = true;
                    iSeatNum = item.SeatId;
                    basisAmount = item.Price;
                    itemTotalPrice = item.TotalPrice;
                    int revNoTax = itemTotalPrice - item.DiscountAmount;
                    // get the rate
                    double taxRate = GetItemTaxRate(order, item, cfgItem);
                    // toss the tax
                    int adjPrice = basisAmount - MoneyTools.CalculateTaxIncludedPrice(basisAmount, item.Quantity, 0L, taxRate);
                    // exclude the discount
                    int adjPriceDisc;
                    // With no discount, basisAmount minus adjPrice is just the helper's
                    // zero-discount result, so adjPriceD is per-unit tax in both cases.
                    if (discAmount != 0)
                        adjPriceDisc = MoneyTools.CalculateTaxIncludedPrice(basisAmount, item.Quantity, discAmount, taxRate);
                    else
                        adjPriceDisc = basisAmount - adjPrice;
                    // Example: Price 1080, quantity 2, TotalPrice 2160, no discount; if the helper
                    // yields 1000, then adjPriceD is 80, taxSecond is 160 and gratIncl is 2000.
                    int adjPriceD = basisAmount - adjPriceDisc;
                    taxSecond = adjPriceD * item.Quantity;
                    gratIncl = revNoTax - taxSecond;
                    taxSecond *= refundMult;
                    gratIncl *= refundMult;
                }
                else
                {
                    useTaxIncl = false;
                    // When this option is on, the discount is dropped so tax applies to the gross
                    // item price.
                    if (_configurationProvider.GetTerminalOption(_terminalAttributes, TerminalOptionValue.TO_185_Calc_Tax_On_Gross_Subtot))
                        discAmount = 0;

                    iSeatNum = item.SeatId;

                    // A stored gratuity-included price is used as it stands, without applying the
                    // refund sign.
                    if (item.RevenuePriceGratuityIncluded != 0)
                    {
                        gratIncl = item.RevenuePriceGratuityIncluded;
                    }
                    else
                    {
                        gratIncl = item.TotalPrice * refundMult;
                    }
                }

                allottedTaxIncluded = 0;
                int nTaxLoopCtr = 0;
                // The order of this list matters in the tax-included path, because the last tax in
                // it takes the remainder of the included tax.
                var taxIds = _checkTypeTaxGroupsTaxIdsCfg.Where(t => t.TaxGroupId == cfgItem.TaxGroupId).ToList();
                int nTaxInTaxGroup = taxIds.Count;
                foreach (var taxGroupTax in taxIds)
                {
                    // First throws InvalidOperationException if the tax group names a tax missing
                    // from _taxesCfg.
                    var tax = _taxesCfg.First(x => x.Id == taxGroupTax.TaxId);

                    int taxId = tax.Id;
                    // taxData is the order-level entry for this tax, which the sums below add
                    // into.
                    var taxData = order.Taxes.FindElseAdd(tax);

                    // A fixed-amount tax skips the threshold handling below.
                    bool applySecondTax = includeSecondTax && !tax.IsFixedAmount;

                    if (tax.LimitToMealPeriodReporting)
                    {
                        // When the item's meal period does not report tax, this tax is skipped for
                        // the item entirely and nTaxLoopCtr does not advance.
                        if (_configurationProvider.GetMealPeriods(_terminalAttributes).First(m => m.Id == item.MealPeriodId).ReportTax == 0)
                            continue;
                    }

                    if (applySecondTax)
                    {
                        if (taxIDFixedArray == 0)
                        {
                            int MaxAmt = tax.ThresholdAmount;
                            if (MaxAmt > 0)
                            {
                                taxIDFixedArray = taxId;
                                // Example: with a threshold of 500, a sales basis of 400 leaves
                                // blFixIt false and a basis of 600 sets it.
                                if (Math.Abs(TaxSalesBasis(order, _checkTypeTaxGroupsTaxIdsCfg, iItemCtr, taxId)) > Math.Abs(MaxAmt))
                                {
                                    blFixIt = true;
                                }
                            }
                        }
                        // Until the threshold is exceeded, the threshold tax is left off added-tax
                        // items; tax-included items still get it.
                        if (taxId == taxIDFixedArray && !useTaxIncl && !blFixIt) continue;
                    }

                    // per-tax item data
                    var itemTaxRaw = item.Taxes.FirstOrDefault(t => t.TaxId == taxData.Id);
                    // Reuses the item's existing entry for this tax or adds one, so the per-tax
                    // values below have somewhere to go.
                    if (itemTaxRaw == null)
                    {
                        itemTaxRaw = new EntityTaxData { TaxId = taxData.Id };
                        item.Taxes.Add(itemTaxRaw);
                    }

                    if (useTaxIncl && !tax.IsFixedAmount)
                    {
                        taxData.BasisAmountTaxIncluded += gratIncl;
                        nTaxLoopCtr++;

                        // A removed removable tax gets a zero factor, so its share of the included
                        // tax is 0, unless it is last in the group.
                        bool lastTaxIncluded = item.IsTaxRemoved && tax.IsRemovable;

                        // Every tax except the last gets its rate times the basis. The last gets
                        // taxSecond minus what was already allotted, so the split always sums to
                        // the included tax. Example: taxSecond 160 on basis 2000 with 5% then 3%
                        // gives 100, then 60.
                        if (nTaxLoopCtr != nTaxInTaxGroup)
                        {
                            double taxFactor = lastTaxIncluded ? 0 : GetApplicableTaxRate(order, tax);
                            int taxAmt = MoneyTools.FactorRoundInteger(gratIncl, taxFactor, tax.RoundType, tax.RoundBasis);
                            taxData.TaxAmountTaxIncluded += taxAmt;
                            allottedTaxIncluded += MoneyTools.FactorRoundInteger(gratIncl, taxFactor, tax.RoundType, tax.RoundBasis);
                            itemTaxRaw.TaxAmount = (double)MoneyTools.PenniesToDecimal(taxAmt, order.CurrencyDivisor);
                            itemTaxRaw.ReceivedAmount = (double)MoneyTools.PenniesToDecimal(gratIncl + taxAmt, order.CurrencyDivisor);
                        }
                        else
                        {
                            int lastTax = taxSecond - allottedTaxIncluded;
                            taxData.TaxAmountTaxIncluded += lastTax;
                            itemTaxRaw.TaxAmount = (double)MoneyTools.PenniesToDecimal(lastTax, order.CurrencyDivisor);
                            itemTaxRaw.ReceivedAmount = (double)MoneyTools.PenniesToDecimal(gratIncl + lastTax, order.CurrencyDivisor);
                        }
                        // Tax-included items skip the added-tax accounting below.
                        continue;
                    }

                    // non-tax-included path (or fixed amount)
                    taxData.DiscountAmount += discAmount * refundMult;
                    taxData.BasisAmount += gratIncl;

                    if (item.IsTaxRemoved && tax.IsRemovable)
                        continue;

                    if (!dictBasisSum.ContainsKey(taxId)) dictBasisSum.Add(taxId, 0);
                    if (!dictDiscSum.ContainsKey(taxId)) dictDiscSum.Add(taxId, 0);
                    dictBasisSum[taxId] += gratIncl;
                    dictDiscSum[taxId] += discAmount * refundMult;

                    // floatAmt is the basis net of the signed discount; the discount is already 0
                    // if tax is computed on the gross subtotal.
                    double floatAmt = gratIncl - discAmount * refundMult;
                    double taxFactorFinal = GetApplicableTaxRate(order, tax);

                    if (!dictTaxSum.ContainsKey(taxId)) dictTaxSum.Add(taxId, 0.0);

                    if (tax.IsFixedAmount)
                    {
                        taxFactorFinal = 0d;
                        dictTaxSum[taxId] += GetFixedTaxAmount(tax, order, item, true);
                    }
                    else
                        dictTaxSum[taxId] += floatAmt * taxFactorFinal;

                    // The order-level amount is round(sum) of unrounded item taxes, not a sum of
                    // rounded ones. With nearest rounding, three items at 3.3 give 10 rather than
                    // 9.
                    taxData.TaxAmount = MoneyTools.CalculateRoundAmount(dictTaxSum[taxId], tax.RoundBasis, tax.RoundType);

                    // seat-level rounding
                    SeatData raw;
                    int iTaxBasisLocal = gratIncl;
                    int nTaxVal = 0;
                    iTaxBasisLocal -= discAmount * refundMult;
                    // The seat bucket keeps a cumulative basis. Tax is recomputed on the seat's
                    // whole basis so far and stored back with it, which keeps seat totals free of
                    // per-item rounding drift.
                    raw = GetSeatRawData(iSeatNum, 3, taxId);
                    iTaxBasisLocal += raw.iBasis;
                    double temp;
                    // For fixed taxes, the seat value is only this item's fixed amount, not a
                    // cumulative one.
                    if (tax.IsFixedAmount)
                        temp = GetFixedTaxAmount(tax, order, item, true);
                    else
                        temp = iTaxBasisLocal * taxFactorFinal;
                    nTaxVal = MoneyTools.CalculateRoundAmount(temp, tax.RoundBasis, tax.RoundType);
                    SetSeatRawData(iSeatNum, 3, nTaxVal, iTaxBasisLocal, taxId);

                    int iRestrictedSeatNum = RESTRICTED_SEAT_NUM;
                    // Items whose revenue category is tender-restricted are also accumulated into
                    // a separate RESTRICTED_SEAT_NUM bucket; there the fixed amount is neither
                    // multiplied by quantity nor split.
                    if (RestrictedItem(cfgItem))
                    {
                        iTaxBasisLocal = gratIncl;
                        iTaxBasisLocal -= discAmount * refundMult;

                        raw = GetSeatRawData(iRestrictedSeatNum, 3, taxId);
                        iTaxBasisLocal += raw.iBasis;
                        if (tax.IsFixedAmount)
                            temp = GetFixedTaxAmount(tax, order, item, false);
                        else
                            temp = iTaxBasisLocal * taxFactorFinal;

                        nTaxVal = MoneyTools.CalculateRoundAmount(temp, tax.RoundBasis, tax.RoundType);
                        SetSeatRawData(iRestrictedSeatNum, 3, nTaxVal, iTaxBasisLocal, taxId);
                    }

                    // Item-level amounts are unrounded: a percentage tax uses floatAmt times the
                    // rate, and a fixed tax uses the unmultiplied amount.
                    if (tax.IsFixedAmount)
                        itemTaxRaw.TaxAmount = MoneyTools.PenniesToDouble(GetFixedTaxAmount(tax, order, item, false), order.CurrencyDivisor);
                    else
                        itemTaxRaw.TaxAmount = MoneyTools.PenniesToDouble(floatAmt * taxFactorFinal, order.CurrencyDivisor);

                    // Received amount is the item total, plus the tax unless the item's price
                    // already includes it.
                    itemTaxRaw.ReceivedAmount = (double)MoneyTools.PenniesToDecimal(item.TotalPrice, order.CurrencyDivisor);
                    if (!item.IsTaxIncluded) itemTaxRaw.ReceivedAmount += itemTaxRaw.TaxAmount;
                }

                // When tax is not removed, the item's tax lines are rebuilt from scratch and the
                // entries written above are replaced; only removed-tax items keep them.
                if (!item.IsTaxRemoved)
                {
                    item.Taxes.Clear();
                    foreach (var taxGroupTax in taxIds)
                    {
                        var tax = _taxesCfg.First(x => x.Id == taxGroupTax.TaxId);

                        var itemTax = new EntityTaxData { TaxId = tax.Id };

                        double taxTemp = 0;
                        double gratTemp;

                        // This branch tests item.IsTaxIncluded, not UseTaxIncluded, and uses the
                        // configured PercentAsDecimal rather than the auto-remove-adjusted rate.
                        if (item.IsTaxIncluded)
                        {
                            double taxFactor = tax.PercentAsDecimal;

                            // Here the helper returns the pre-tax basis net of discount, and the
                            // tax is that basis times the rate. In the else branch, the same
                            // helper returns the tax itself.
                            gratTemp = GetNonVatTaxAmountByItem(order, tax, item, cfgItem);
                            double tempVal = tax.IsFixedAmount
                                ? tax.Amount * item.Quantity
                                : gratTemp * taxFactor;
                            taxTemp = MoneyTools.CalculateRoundAmount(tempVal, tax.RoundBasis, tax.RoundType);
                        }
                        else
                        {
                            taxTemp = tax.IsFixedAmount
                                ? GetFixedTaxAmount(tax, order, item, false) * item.Quantity
                                : GetNonVatTaxAmountByItem(order, tax, item, cfgItem);

                            gratTemp = CFG_GetTermOptFlag(TerminalOptionValue.TO_185_Calc_Tax_On_Gross_Subtot) ? item.TotalPriceNet : item.TotalPriceNet - item.DiscountAmount;
                            // A positive basis on a return item is made negative to match the sign
                            // of its tax.
                            if (gratTemp > 0 && item.IsReturn)
                                gratTemp *= -1;
                        }

                        // Both tests depend only on taxTemp, so the basis and the tax are negated
                        // together for orders linked to another order.
                        if (taxTemp > 0 && order.AssociatedOrderNumber != 0)
                        {
                            gratTemp *= -1;
                        }

                        if (taxTemp > 0 && order.AssociatedOrderNumber != 0)
                        {
                            taxTemp *= -1;
                        }

                        itemTax.TaxAmount = MoneyTools.PenniesToDouble(taxTemp, order.CurrencyDivisor);
                        // ReceivedAmount is basis plus tax, converted from pennies by the order's
                        // currency divisor.
                        itemTax.ReceivedAmount = MoneyTools.PenniesToDouble(gratTemp + taxTemp, order.CurrencyDivisor);
                        item.Taxes.Add(itemTax);
                    }
                }
            }

            // --- gratuity taxes (service-charge or gratuity-derived) ---
            Dictionary<int, int> dictGratTax = new Dictionary<int, int>();
            // Gratuity taxes are computed only when some gratuity tax is flagged to count toward
            // the sales basis.
            if (_checkTypeGratuityTaxIdsCfg.Count > 0)
            {
                bool includeGrat = _configurationProvider.GetTerminalOption(_terminalAttributes, TerminalOptionValue.TO_191_Tax_On_Gratuity);
                bool includeServCharge = _configurationProvider.GetTerminalOption(_terminalAttributes, TerminalOptionValue.TO_192_Tax_On_ServiceCharge);

                // Gratuities and service charges are handled in one pass; IsServiceCharge tells
                // them apart.
                List<Transactions.Financial.Gratuity> gratsAndCharges = new List<Transactions.Financial.Gratuity>();
                gratsAndCharges.AddRange(order.Gratuities);
                gratsAndCharges.AddRange(order.ServiceCharges);

                foreach (var pGrat in gratsAndCharges)
                {
                    // The amounts start at 0, so a charge whose kind is not enabled by the options
                    // still gets tax entries, but on a zero basis.
                    int iGratMinusTax = 0, iChrgMinusTax = 0, nAmt = 0, nThresTax = 0;
                    if (includeGrat | includeServCharge)
                    {
                        if (includeGrat && !pGrat.IsServiceCharge)
                        {
                            // For this special ID, the order's open amount replaces the entry's
                            // own amount.
                            if (CHECK_SUBTOT_TYPE_BREAKAGE == pGrat.Id)
                                iGratMinusTax = order.OpenGratuityAmount;
                            else
                                iGratMinusTax = pGrat.Amount;
                        }
                        if (includeServCharge && pGrat.IsServiceCharge)
                        {
                            if (CHECK_SUBTOT_TYPE_TAX_GRAND == pGrat.Id)
                                iChrgMinusTax = order.OpenServiceChargeAmount;
                            else
                                iChrgMinusTax = pGrat.Amount;
                        }
                    }

                    pGrat.Taxes.Clear();
                    foreach (var gratTax in _checkTypeGratuityTaxIdsCfg.Where(i => i.GratuityId == pGrat.Id))
                    {
                        var tax = _taxesCfg.First(x => x.Id == gratTax.TaxId);
                        int taxId = tax.Id;
                        // Reset for each charge; because nAmt is the cumulative total, each later
                        // charge replaces the earlier value. Example: 1000 then 500 at 8% gives
                        // 80, then 120.
                        dictGratTax[tax.Id] = 0;

                        var taxData = order.Taxes.FindElseAdd(tax);
                        taxData.GratuityAmount += iGratMinusTax;
                        taxData.ServiceChargeAmount += iChrgMinusTax;
                        // nAmt is the running total of gratuity plus service charge for this tax,
                        // across every charge processed so far.
                        nAmt = taxData.GratuityAmount + taxData.ServiceChargeAmount;

                        if (!dictBasisSum.ContainsKey(taxId)) dictBasisSum.Add(taxId, 0);
                        if (!dictDiscSum.ContainsKey(taxId)) dictDiscSum.Add(taxId, 0);

                        // The threshold basis is the items' net basis plus gratuity, service
                        // charge and compound amounts.
                        nThresTax = dictBasisSum[taxId] - dictDiscSum[taxId] + taxData.GratuityAmount + taxData.ServiceChargeAmount + taxData.CompoundAmount;

                        bool blRemovableTax = tax.IsRemovable;
                        // Order-level removal skips this tax entirely, leaving its gratuity tax at
                        // 0.
                        if (order.IsTaxRemoved & blRemovableTax)
                            continue;

                        if (blRemovableTax)
                        {
                            // Reduces the basis by the auto-remove share, rounded to the nearest
                            // penny; the rate from GetApplicableTaxRate is reduced by the same
                            // factor as well. Example: 1000 with factor 0.25 gives 750.
                            double fPct = nAmt * GetAutoRemoveTaxFactor(order);
                            nAmt -= MoneyTools.CalculateRoundAmount(fPct, 1, RoundingType.ClosestRound);
                        }

                        double taxPct = GetApplicableTaxRate(order, tax);
                        double fTax = nAmt * taxPct;
                        dictGratTax[taxId] += MoneyTools.CalculateRoundAmount(fTax, tax.RoundBasis, tax.RoundType);

                        // Seat 0 gets the item tax plus gratuity tax, minus tax on the item basis
                        // alone, stored with the threshold basis.
                        fTax = (dictBasisSum[taxId] - dictDiscSum[taxId]) * taxPct;
                        int save = MoneyTools.CalculateRoundAmount(fTax, tax.RoundBasis, tax.RoundType);
                        SetSeatRawData(0, 3, taxData.TaxAmount + dictGratTax[taxId] - save, nThresTax, taxId);

                        // Each charge's own tax line is computed on its own amount, not on the
                        // cumulative nAmt.
                        int savedAmt = pGrat.IsServiceCharge ? iChrgMinusTax : iGratMinusTax;
                        nAmt = MoneyTools.CalculateRoundAmount(taxPct * savedAmt, tax.RoundBasis, tax.RoundType);
                        var temp = new EntityTaxData { TaxId = tax.Id, TaxAmount = (double)MoneyTools.PenniesToDecimal(nAmt, order.CurrencyDivisor) };
                        temp.ReceivedAmount = temp.TaxAmount + (double)MoneyTools.PenniesToDecimal(savedAmt, order.CurrencyDivisor);
                        pGrat.Taxes.Add(temp);
                    }
                }
            }

            bool any_byOItem_SALE = order.Items.Any(i => i.IsSale);
            // Tender ID 13 is compared as a literal; any payment with it changes how the bases
            // below are derived.
            bool any_byPmt_TENDER = order.Payments.Any(p => p.TenderId == 13);

            // --- post-process taxes ---
            foreach (var pTax in order.Taxes)
            {
                int gratDelta = 0;
                // The gratuity tax is added to the order-level amount, and gratDelta keeps it
                // aside for the basis math.
                if (dictGratTax.ContainsKey(pTax.Id))
                {
                    pTax.TaxAmount += dictGratTax[pTax.Id];
                    gratDelta = dictGratTax[pTax.Id];
                }

                // Without sale items or that tender, the bases are plain sums of the recorded
                // amounts.
                if (!any_byOItem_SALE && !any_byPmt_TENDER)
                {
                    pTax.ActualSalesBasisAmount = pTax.BasisAmount + pTax.BasisAmountTaxIncluded - pTax.DiscountAmount;
                    pTax.ActualGratuityServicesBasisAmount = pTax.GratuityAmount + pTax.ServiceChargeAmount;
                }
                else
                {
                    var cfgTax = _configurationProvider.Taxes(_terminalAttributes).First(ct => ct.Id == pTax.Id);
                    // Otherwise the sales basis is worked back from tax divided by rate. Example:
                    // tax 160 at 0.08 gives 2000; a zero rate leaves the basis 0.
                    double percent = GetApplicableTaxRate(order, cfgTax);
                    double basis = 0.0;
                    // actual gratuity services basis
                    if (percent != 0)
                        basis = (pTax.TaxAmount + pTax.TaxAmountTaxIncluded - gratDelta) / percent;

                    // bigger tender/sale basis
                    pTax.ActualSalesBasisAmount = MoneyTools.CalculateRoundAmount(basis, cfgTax.RoundBasis, cfgTax.RoundType);

                    // smaller grat services basis
                    if (!any_byPmt_TENDER)
                        pTax.ActualGratuityServicesBasisAmount = pTax.GratuityAmount + pTax.ServiceChargeAmount;
                    else
                    {
                        double basis2 = 0.0;
                        // The gratuity basis is worked back from only the gratuity tax, divided by
                        // the same rate.
                        if (percent != 0)
                            basis2 = gratDelta / percent;

                        pTax.ActualGratuityServicesBasisAmount = MoneyTools.CalculateRoundAmount(basis2, cfgTax.RoundBasis, cfgTax.RoundType);
                    }
                }
            }
        }

        // ------------------------------------------------------------------
        // Fixed amount helper
        // ------------------------------------------------------------------
        private double GetFixedTaxAmount(Tax taxCfg, Order order, OrderItem item, bool useItemSplits)
        {
            int tax = taxCfg.Amount;
            // Only split-aware callers multiply by quantity and divide by the split count.
            // Example: Amount 50, quantity 3, two splits gives 75, or -75 on a return.
            if (useItemSplits) tax *= item.Quantity;
            if (item.IsReturn || order.IsRefund) tax *= -1;
            if (useItemSplits && (item.IsSplitItem || item.NumberOfSplits > 1))
                return (double)tax / item.NumberOfSplits;
            return tax;
        }

        private bool RestrictedItem(Item cfgItem)
        {
            // First throws if the item's revenue category is not configured.
            var rev =  _configurationProvider.GetRevenueCategories(_terminalAttributes).First(r => r.Id == cfgItem.RevenueCategoryId);
            return rev.IsTenderRestriction;
        }

        // ------------------------------------------------------------------
        // Non-VAT tax amount per item
        // ------------------------------------------------------------------
        private double GetNonVatTaxAmountByItem(Order order, Tax taxCfg, OrderItem item, Item itemCfg)
        {
            int taxInclCalculatedPrice = 0;
            int itemDiscount = 0;
            double taxPrice = 0;
            int fixedTax = 0;

            // Tax-included items return a basis: the price with tax backed out, minus the
            // tax-included discount, left unrounded.
            if (item.IsTaxIncluded)
            {
                itemDiscount = item.DiscountAmountTaxIncluded;
                double percent = GetApplicableTaxRate(order, taxCfg);

                int itemTotalPrice = item.TotalPrice;

                taxInclCalculatedPrice = CalcTaxInclPrice(itemTotalPrice, 1, itemDiscount, percent);

                taxPrice = taxInclCalculatedPrice - itemDiscount;
            }
            else
            {
                itemDiscount = item.DiscountAmount;
                int iRefundMult = item.IsReturn ? -1 : 1;

                taxInclCalculatedPrice = item.TotalPriceNet;
                // Added-tax items return a rounded tax. The basis is the net price, with or
                // without the discount depending on option 185, and the return sign is applied.
                taxInclCalculatedPrice = CFG_GetTermOptFlag(TerminalOptionValue.TO_185_Calc_Tax_On_Gross_Subtot) ? taxInclCalculatedPrice * iRefundMult : (taxInclCalculatedPrice - itemDiscount) * iRefundMult;

                double percent = taxCfg.PercentAsDecimal;

                // Fixed taxes get fixedTax, which stays 0 here; AddUpdateTaxes takes fixed amounts
                // from GetFixedTaxAmount instead.
                taxPrice = taxCfg.IsFixedAmount ? fixedTax : taxInclCalculatedPrice * percent;

                taxPrice = MoneyTools.CalculateRoundAmount(taxPrice, taxCfg.RoundBasis, taxCfg.RoundType);
            }

            return taxPrice;
        }

        // ------------------------------------------------------------------
        // UseTaxIncluded
        // ------------------------------------------------------------------
        public bool UseTaxIncluded(Order order, OrderItem item)
        {
            // Checks run in priority order: VAT mode forces tax-included; gratuity-included mode
            // and option 70 force it off; the next option forces it on. After that, check-type
            // setting 1 means on and 2 means off, and otherwise the item's own flag decides, with
            // item ID 0 meaning off.
            if (order.IsVatMode) return true;
            if (GetGratInclModeFlag()) return false;
            if (_configurationProvider.GetTerminalOption(_terminalAttributes, 70)) return false;
            if (_configurationProvider.GetTerminalOption(_terminalAttributes, CHECK_SUBTOT_TYPE_BALANCE_WITH_PREAUTH)) return true;

            int cfgTaxIncluded = _checkTypeCfg.TaxIncluded;
            if (1 == cfgTaxIncluded) return true;
            if (2 == cfgTaxIncluded) return false;
            if (item.Id == 0) return false;
            return item.IsTaxIncluded;
        }

        // ------------------------------------------------------------------
        // Get combined item tax rate
        // ------------------------------------------------------------------
        private double GetItemTaxRate(Order order, OrderItem item, Item cfgItem)
        {
            // Sums the applicable rates of the taxes in the item's group, skipping removable ones
            // when tax is removed. Example: 5% and 3% give 0.08; VAT mode or no group gives 0.
            if (order.IsVatMode) return 0d;

            double combined = 0d;
            long taxGroupId = cfgItem.TaxGroupId;
            if (taxGroupId == 0) return 0d;

            bool isTaxRemoved;
            int mealPeriodId;
            // With a null item, the order's removal flag and meal period are used instead.
            if (item != null)
            {
                isTaxRemoved = item.IsTaxRemoved;
                mealPeriodId = item.MealPeriodId;
            }
            else
            {
                isTaxRemoved = order.IsTaxRemoved;
                mealPeriodId = order.MealPeriodId;
            }

            foreach (var taxGroupTaxes in _checkTypeTaxGroupsTaxIdsCfg.Where(i => i.TaxGroupId == taxGroupId))
            {

                var taxCfg = _taxesCfg.First(x => x.Id == taxGroupTaxes.TaxId);

                if (isTaxRemoved && taxCfg.IsRemovable)
                    continue;

                combined += GetApplicableTaxRate(order, taxCfg);
            }

            return combined;
        }

        // ------------------------------------------------------------------
        // Auto-remove tax factor
        // ------------------------------------------------------------------
        private double GetAutoRemoveTaxFactor(Order order)
        {
            // The factor is the share of the subtotal paid with auto-remove-tax tenders plus any
            // comp amount. Example: 500 paid against a subtotal of 2000 gives 0.25.
            double autoRemoveTaxFactor = 0;
            long autoRemoveTaxFactor_PaymentAmount = 0;
            foreach (var i in order.Payments)
            {
                int iTenderId = i.TenderId;
                // Payments with tender IDs of 0 or less are skipped before the lookup, which
                // throws on unknown IDs.
                if (iTenderId <= 0) continue;

                var td = _configurationProvider.GetTenders(_terminalAttributes).First(t => t.Id == iTenderId);
                if (td.IsAutoRemoveTax)
                    autoRemoveTaxFactor_PaymentAmount += i.PaymentAmount;
            }
            if (order.CompTenderId > 0)
                autoRemoveTaxFactor_PaymentAmount += order.CompTenderAmount;

            if (autoRemoveTaxFactor_PaymentAmount != 0)
            {
                long sub = order.set_SUBTOT_sales_amt - order.set_SUBTOT_disc_amt_net + order.set_SUBTOT_tax_amt_ti;
                // A zero subtotal leaves the factor at 0. The factor is taken as an absolute value
                // so refunds work, and capped at 1 so a removable rate never goes negative.
                if (sub != 0)
                {
                    autoRemoveTaxFactor = (double)autoRemoveTaxFactor_PaymentAmount / sub;
                    if (autoRemoveTaxFactor < 0) autoRemoveTaxFactor = -autoRemoveTaxFactor;
                    if (autoRemoveTaxFactor > 1) autoRemoveTaxFactor = 1;
                }
            }
            return autoRemoveTaxFactor;
        }

        // ------------------------------------------------------------------
        // Applicable tax rate
        // ------------------------------------------------------------------
        private double GetApplicableTaxRate(Order order, Tax taxCfg)
        {
            // Example: Percentage 8000 gives 0.08; if the tax is removable, not in VAT mode, and
            // the factor is 0.25, the rate becomes 0.06.
            double percent = taxCfg.Percentage / 100000.0;
            if (!taxCfg.IsRemovable || order.IsVatMode) return percent;
            percent -= percent * GetAutoRemoveTaxFactor(order);
            return percent;
        }
    }
}
