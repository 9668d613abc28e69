/*
 * Keeps per-seat subtotals in the shared _seatRawData map, sums tax bases, builds new orders with
 * generated order numbers, and recalculates how discounts are spread across an order's items.
 * ClearDiscounts zeroes stored discount amounts and then runs CalculateDiscount on each item in
 * index order. CalculateDiscount takes its basis from GetDiscountSalesBasis. It uses
 * LastMIIndexWithDiscount to decide whether an item gets a proportional share or the remainder,
 * and TotalAppliedDiscounts supplies that remainder. Results are written back into the items'
 * ItemDiscountData entries, so later items see amounts already written for earlier ones. Order
 * numbers come from one static counter shared by every calculator instance.
 */
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DalveRio.Pos.Terminal.OrderLogic
{
    public partial class OrderCalculator
    {
        #region Seat logics
        // Attributes
        enum eSeatDataAttributes
        {
            /// <summary>
            /// Callers pass these values as plain ints in iProperty. SetSeatRawData acts only on
            /// values 1 to 4, and GetSeatRawData acts only on 3; the rest fall through to the
            /// default branches.
            /// </summary>
            nSeatAttrSalesAmt = 1,              // SeatAttribute Seat Subtotal Sales
            nSeatAttrDiscAmt = 2,               // SeatAttribute Seat Subtotal Disc
            nSeatAttrTaxAmt = 3,                // SeatAttribute Seat Subtotal Tax
            nSeatAttrGratDscAmt = 4,            // SeatAttribute Seat Subtotal Gratuity & Service Charge
            nSeatAttrItemVoidAmt = 5,           // SeatAttribute Seat Subtotal Item Voids
            nSeatAttrCashTipsAmt = 6,           // SeatAttribute Seat Subtotal Cash Tips
            nSeatAttrTaxExemptAmt = 7,          // SeatAttribute Seat Subtotal Tax Exempted
            nSeatAttrDrinkCharge = 8            // SeatAttribute Seat Subtotal Drink Charge
        };

        /// <summary>
        /// Creates the seat entry on first use, even when the property is unsupported. For the tax
        /// attribute it also creates and returns the SeatData slot for iIdx, so callers can change
        /// it in place. For every other property it returns null.
        /// </summary>
        private SeatData GetSeatRawData(int iSeatId, int iProperty, int iIdx)
        {
            if (!_seatRawData.ContainsKey(iSeatId))
            {
                _seatRawData.Add(iSeatId, new SeatSubtotals());
            }
            SeatSubtotals seat = _seatRawData[iSeatId];

            switch (iProperty)
            {
                default:
                    break;
                case (int)eSeatDataAttributes.nSeatAttrTaxAmt:
                    if (!seat.TaxData.ContainsKey(iIdx))
                    {
                        seat.TaxData.Add(iIdx, new SeatData());
                    }

                    return seat.TaxData[iIdx];
            }

            return null;
        }

        /// <summary>
        /// Sales and discount amounts add up over calls, while tax and gratuity amounts replace the
        /// previous value. A seat that has not been seen yet gets a zeroed SeatSubtotals first.
        /// </summary>
        private void SetSeatRawData(int iSeatID, int iProperty, int iAmt, int iBasis = 0, int iIdx = 0)
        {
            if (!_seatRawData.ContainsKey(iSeatID))
            {
                _seatRawData.Add(iSeatID, new SeatSubtotals());
            }
            SeatSubtotals seat = _seatRawData[iSeatID];

            switch (iProperty)
            {
                case (int)eSeatDataAttributes.nSeatAttrSalesAmt:
                    seat.SalesAmt += iAmt;
                    break;

                case (int)eSeatDataAttributes.nSeatAttrDiscAmt:
                    seat.DiscAmt += iAmt;
                    break;

                // Each tax index keeps its own amount and basis. The seat total is then rebuilt
                // from all indices, so setting an index again replaces its share instead of adding
                // to it. For example, index 0 = 50 and index 1 = 30 give 80, and resetting index 0
                // to 40 gives 70.
                case (int)eSeatDataAttributes.nSeatAttrTaxAmt:
                    if (!seat.TaxData.ContainsKey(iIdx))
                    {
                        seat.TaxData.Add(iIdx, new SeatData());
                    }
                    SeatData taxData = seat.TaxData[iIdx];
                    taxData.iAmount = iAmt;
                    taxData.iBasis = iBasis;
                    // Resetting before the sum is what keeps TaxAmt from growing on repeated calls
                    // for the same index.
                    seat.TaxAmt = 0;
                    foreach (var kvp in seat.TaxData)
                    {
                        seat.TaxAmt += kvp.Value.iAmount;
                    }
                    break;

                case (int)eSeatDataAttributes.nSeatAttrGratDscAmt:
                    seat.GratScAmt = iAmt;
                    break;

                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Sums, from orderItemIndex to the end, the taxable basis of non-voided items whose tax
        /// group maps to iThreshTaxId for the check type. Each item adds its net price times
        /// quantity, less its discount unless terminal option 185 is set. For example, a net price
        /// of 250, quantity 2 and discount 100 give 400, or 500 with the option on.
        /// </summary>
        private int TaxSalesBasis(Order order, List<CheckTypeTaxGroupTax> checkTypeTaxGroupsTaxIdsCfg, int orderItemIndex, int iThreshTaxId)
        {
            int iBasisAmt = 0;

            for (int i = orderItemIndex; i < order.Items.Count; i++)
            {
                OrderItem item = order.Items[i];
                if (item.VoidId > 0)
                    continue;
                int iTaxGroupId = _configurationProvider.GetItemById(_terminalAttributes, item.Id).TaxGroupId;
                // The break after the first match means duplicate config rows for the same group
                // and tax still count an item only once.
                foreach (CheckTypeTaxGroupTax kvp in checkTypeTaxGroupsTaxIdsCfg.Where(t => t.TaxGroupId == iTaxGroupId))
                {
                    //if iThreshTaxId is not the restritive Tax, continue the foreach loop
                    if (kvp.TaxId != iThreshTaxId)
                        continue;
                    iBasisAmt += item.TotalPriceNet * item.Quantity;
                    if (!_configurationProvider.GetTerminalOption(_terminalAttributes, TerminalOptionValue.TO_185_Calc_Tax_On_Gross_Subtot))
                        iBasisAmt -= item.DiscountAmount;
                    break;
                }
            }

            return iBasisAmt;
        }

        public Order CreateOrder(int employeeId, int? profitCenterId, int? checkTypeId)
        {
            // A missing profit center falls back to 88 and a missing check type to 1.
            int iActiveProfitCenterId = profitCenterId ?? 88;
            int iActiveCheckTypeId = checkTypeId ?? 1;
            // GetCurrentMealPeriodId returns 1 for every order.
            int mpID = GetCurrentMealPeriodId();
            int nOrderNumber = GetNextOrderNumber();
            string employeePOSName = GetEmployeePosName(employeeId);

            // The same generated number fills both OrderNumber and SequenceOrderId. The three
            // timestamps come from separate DateTime.Now calls.
            var order = new Order
            {
                TransactionDateTime = DateTime.Now,
                ClosedDateTime = DateTime.Now,
                OpenDateTime = DateTime.Now,
                ProfitCenterId = iActiveProfitCenterId,
                ServerId = employeeId,
                CheckTypeId = iActiveCheckTypeId,
                CashierId = employeeId,
                OpenTerminalId = _terminalAttributes.TerminalId,
                UniqueId = Guid.NewGuid(),
                Status = OrderStatus.Open,
                CashierName = employeePOSName,
                OrderNumber = nOrderNumber,
                SequenceOrderId = nOrderNumber,
                MealPeriodId = mpID
            };
            
            // The opening employee is recorded as both server and cashier and is added as a
            // server with no net revenue yet.
            order.Servers.Add(new Server(employeeId, employeePOSName, 0));

            return order;
        }

        private int GetCurrentMealPeriodId() { return 1; }

        private string GetEmployeePosName(int employeeId)
        {
            var employee = _configurationProvider.GetEmployeeById(_terminalAttributes, employeeId);
            // Reads POSName straight from the employee returned by configuration, with no null
            // check on that result.
            return employee.POSName;
        }

        /// <summary>
        /// Static, so every OrderCalculator in the process draws from one counter. Random.Next
        /// excludes its upper bound, so the start is 0 to 99997.
        /// </summary>
        private static int _orderNumberSequence = new Random().Next(0, 99998);

        private int GetNextOrderNumber()
        {
            // The terminal ID times 100000 plus a number from 1 to 99998 that advances by one per
            // call from a random start. Terminal 3 gives 300001 to 399998. Numbers are not checked
            // for uniqueness.
            int iNext = Interlocked.Increment(ref _orderNumberSequence);
            // The uint cast keeps the remainder non-negative after the int counter wraps past
            // int.MaxValue. For example, terminal 3 with iNext 5 gives 300000 + 5 + 1 = 300006.
            return _terminalAttributes.TerminalId * 100000 + (int)((uint)iNext % 99998) + 1;
        }

        public Order AddItemToOrder(Order order, int itemId, decimal? price, int quantity, decimal? weight)
        {
            return order;
        }

        public Order AddPaymentToOrder(Order order, int id, decimal amount, List<KeyValuePair<string, string>> paymentData)
        {
            return order;
        }

        #region Vat calculations
        /// <summary>
        /// Returns false, so TotalDiscAmt never takes its early return.
        /// </summary>
        private static bool MandarinVat() { return false; }

        private void CalculateVatModeFinancials(Order order)
        {
        }

        /// <summary>
        /// Voided items keep their stored amounts, but the second loop still recalculates every
        /// item. Because bItemOnly is true, ApplyToTotal discounts are skipped and keep the zero
        /// set here.
        /// </summary>
        private void ClearDiscounts(Order order)
        {
            foreach (OrderItem item in order.Items)
            {
                if (item.IsVoid)
                    continue;
                item.DiscountAmount = 0;
                item.DiscountAmountTaxIncluded = 0;
                item.CheckLevelDiscountAmounts.ForEach(d => d.Amount = 0);
                item.ItemLevelDiscountAmounts.ForEach(d => d.Amount = 0);
            }

            for (int i = 0; i < order.Items.Count; i++)
            {
                OrderItem item = order.Items[i];
                CalculateDiscount(order, item, i, true);
                // This copy assumes item.Discounts lines up by position with
                // ItemLevelDiscountAmounts and has at least as many entries. Otherwise indexing
                // throws.
                for (int j = 0; j < item.ItemLevelDiscountAmounts.Count; j++)
                    item.Discounts[j].TotalAmount = item.ItemLevelDiscountAmounts[j].Amount;
            }
        }

        /// <summary>
        /// Builds a running total per discount id and returns the one for discountId, or 0 when no
        /// counted item carries it. Voided items count only with bInclVoids. For example, two items
        /// holding 100 and 50 of discount 7 give 150.
        /// </summary>
        private long TotalDiscAmt(Order order, int discountId, bool bInclVoids = false, bool bTIFlag = false)
        {
            if (MandarinVat())
            {
                return 0;
            }

            long lBaseDiscAmt = 0, lTIDiscAmt = 0, lDiscID = 0;
            Dictionary<long, long> map = new Dictionary<long, long>();

            foreach (OrderItem item in order.Items)
            {
                if (item.IsVoid && !bInclVoids)
                    continue;

                var diList = item.GetAllDiscountAmounts();
                foreach (var di in diList)
                {
                    lDiscID = di.DiscountId;
                    lBaseDiscAmt = 0;
                    lTIDiscAmt = 0;
                    if (!bTIFlag)
                    {
                        if (map.ContainsKey(lDiscID))
                            lBaseDiscAmt = map[lDiscID];
                        lBaseDiscAmt += di.Amount;
                        map[lDiscID] = lBaseDiscAmt;
                    }
                    else
                    {
                        if (map.ContainsKey(lDiscID))
                            lTIDiscAmt = map[lDiscID];
                        // In tax-included mode the item's whole DiscountAmountTaxIncluded is added
                        // once per discount entry. An item with two entries for the same id
                        // therefore adds it twice.
                        lTIDiscAmt += item.DiscountAmountTaxIncluded;
                        map[lDiscID] = lTIDiscAmt;
                    }
                }

                lBaseDiscAmt = 0;
                lTIDiscAmt = 0;
            }

            if (!bTIFlag && map.ContainsKey(discountId))
            {
                lBaseDiscAmt = map[discountId];
            }
            else if (bTIFlag && map.ContainsKey(discountId))
            {
                lTIDiscAmt = map[discountId];
            }

            map.Clear();

            return bTIFlag ? lTIDiscAmt : lBaseDiscAmt;
        }

        /// <summary>
        /// Recomputes each discount entry on one item, item-level entries first and then
        /// check-level ones. It writes each result into the entry's Amount and returns their sum.
        /// An id with no configuration throws ConfigurationNotFoundException.
        /// </summary>
        private int CalculateDiscount(Order order, OrderItem orderItem, int orderItemIndex, bool bItemOnly)
        {
            if (order == null)
                return 0;
            if (orderItem == null)
                return 0;
            int lDiscTotalAmt = 0;
            // Counts how often each discount id has appeared on this item, so ids must be below
            // 10000. The count is raised before the bItemOnly skip, so skipped entries still
            // advance it.
            int[] lDiscIdx = new int[10_000];
            Dictionary<int, int> discountIdx = new Dictionary<int, int>();
            int totalAppliedDiscounts = 0;
            var itemAndCheckDiscounts = new List<ItemDiscountData>(orderItem.CheckLevelDiscountAmounts.Count + orderItem.ItemLevelDiscountAmounts.Count);
            itemAndCheckDiscounts.AddRange(orderItem.ItemLevelDiscountAmounts);
            itemAndCheckDiscounts.AddRange(orderItem.CheckLevelDiscountAmounts);
            foreach (ItemDiscountData discountData in itemAndCheckDiscounts)
            {
                int discountId = discountData.DiscountId;
                Configuration.Discount discountCfg = _configurationProvider.GetDiscounts(_terminalAttributes).FirstOrDefault(d => d.Id == discountId);
                if (discountCfg == null)
                    throw new ConfigurationNotFoundException(138, discountId, "Discount");
                lDiscIdx[discountId]++;
                if (bItemOnly && discountCfg.ApplyToTotal)
                    continue;

                // Get the basis amount to apply discount to
                int iTotalAmt = orderItem.TotalPrice;
                int iDiscBasisAmt;
                int iDiscBasisAmtTI = GetDiscountSalesBasis(order, discountCfg, orderItem);

                // For i18n2, need to un discount amount for each discount
                if (!_terminalAttributes.Settings.IsVatEnabled && !order.IsMultiDiscountSupport && !CFG_GetTermOptFlag(346))
                {
                    // In this mode the item total is reduced by every discount amount now on the
                    // item, including ones written earlier in this loop. totalAppliedDiscounts is
                    // reset so those amounts are not taken off a second time.
                    iTotalAmt -= itemAndCheckDiscounts.Sum(di => di.Amount);
                    totalAppliedDiscounts = 0;
                }

                // Skip the discounts that had rounding to 0
                if (iDiscBasisAmtTI == 0)
                    continue;

                // Calculate and round amount
                RoundingType roundingType = CFG_GetDiscountRoundMethod(discountId);
                int roundingFactor = CFG_GetDiscountRoundBasis(discountId);
                double dAmount = 0;
                bool isMultiDiscount = false;
                // When order and item hold several Discount records with this id, each occurrence
                // on the item takes the next record in turn: the first gets [0], the second [1].
                // At least one matching record must exist, or indexing throws.
                List<Transactions.Financial.Discount> discountList = order.Discounts.Concat(orderItem.Discounts).Where(d => d.Id == discountId).ToList();
                Transactions.Financial.Discount discount;
                if (discountList.Count > 1)
                {
                    if (!discountIdx.ContainsKey(discountId))
                        discountIdx.Add(discountId, 0);
                    discount = discountList[discountIdx[discountId]]; discountIdx[discountId]++;
                }
                else
                {
                    discount = discountList[0];
                }
                // The percentage comes either from the open amount entered on the discount or from
                // configuration, and is multiplied by the basis. For example, a basis of 1000 and
                // a PercentAmount of 0.1 give 100.0, which rounds to 100 with basis 1.
                if (discountCfg.IsPercentBased)
                {
                    if (discountCfg.IsPromptForAmount)
                        dAmount = iDiscBasisAmtTI * discount.GetCorrectedOpenAmount(discountCfg.IsPercentBased, CFG_GetTermOptFlag(374),
                            _terminalAttributes.CurrencyDivisor);
                    else
                        dAmount = iDiscBasisAmtTI * discountCfg.PercentAmount;

                    double dblDiscAmt = dAmount;
                    iDiscBasisAmt = MoneyTools.CalculateRoundAmount(dblDiscAmt, roundingFactor, roundingType);
                }
                else
                {
                    if (discountCfg.IsPromptForAmount || isMultiDiscount)
                    {
                        dAmount = discount.GetCorrectedOpenAmount(discountCfg.IsPercentBased, CFG_GetTermOptFlag(374),
                            _terminalAttributes.CurrencyDivisor);
                        double dblOpenAmtAdj = dAmount;
                        // A negative basis flips the sign of a fixed or open amount so the
                        // discount follows the sign of the items.
                        if (iDiscBasisAmtTI < 0)
                            dblOpenAmtAdj *= -1;

                        iDiscBasisAmt = MoneyTools.CalculateRoundAmount(dblOpenAmtAdj, roundingFactor, roundingType);
                    }
                    else
                    {
                        dAmount = 0;
                        iDiscBasisAmt = discountCfg.Amount;
                        if (iDiscBasisAmtTI < 0)
                            iDiscBasisAmt *= -1;
                    }
                }

                // With terminal option 1277, a positive discount is capped at the profit center's
                // per-check limit when that limit is above 0. First throws if the order's profit
                // center is not configured.
                if (CFG_GetTermOptFlag(1277)
                    && iDiscBasisAmt > 0)
                {
                    ProfitCenter profitCenter = _configurationProvider.GetProfitCenters(_terminalAttributes).First(p => p.ProfitCenterId == order.ProfitCenterId);

                    if (profitCenter.MaximumDiscountLimitPerCheck > 0 && iDiscBasisAmt > profitCenter.MaximumDiscountLimitPerCheck)
                        iDiscBasisAmt = profitCenter.MaximumDiscountLimitPerCheck;
                }

                // Apply discount amount
                if (orderItemIndex == LastMIIndexWithDiscount(order, discountId, orderItemIndex))
                {
                    long lAmount;
                    if (discountCfg.ApplyToTotal)
                    {
                        // For a check-wide discount, the last item gets the full amount minus what
                        // the other items already hold. For example, 300 spread with 100 already
                        // on another item leaves 200.
                        long lDiscAmt = TotalAppliedDiscounts(order, discountId, iDiscBasisAmt, lDiscIdx[discountId]);
                        lAmount = iDiscBasisAmt - lDiscAmt;
                        // Capped so the item's discounts never exceed the item's absolute total.
                        if (lAmount > (Math.Abs(iTotalAmt) - totalAppliedDiscounts))
                            lAmount = Math.Abs(iTotalAmt) - totalAppliedDiscounts;

                        if (discountCfg.IsPercentBased)
                        {
                            totalAppliedDiscounts += (int)lAmount;
                            discountData.Amount = (int)lAmount;
                            lDiscTotalAmt += (int)lAmount;
                            continue;
                        }
                    }
                    else
                    {
                        lAmount = iDiscBasisAmt;
                        if (lAmount > (Math.Abs(iTotalAmt) - totalAppliedDiscounts))
                            lAmount = Math.Abs(iTotalAmt) - totalAppliedDiscounts;
                    }


                    // When the item total is smaller in magnitude than the discount, the item
                    // total itself is used, keeping its sign.
                    long lDiscAmtApplied = (Math.Abs(iTotalAmt) < Math.Abs(lAmount)) ? iTotalAmt : lAmount;

                    totalAppliedDiscounts += (int)lDiscAmtApplied;

                    discountData.Amount = (int)lDiscAmtApplied;
                    lDiscTotalAmt += (int)lDiscAmtApplied;
                }
                else
                {
                    // Check for division by 0
                    if (iDiscBasisAmtTI == 0)
                        continue;

                    // Proportion the discount based off of the discount amount
                    double dblPercentageOfTotal = ((double)iTotalAmt / (double)iDiscBasisAmtTI);
                    double dblDiscAmt = (iDiscBasisAmt * dblPercentageOfTotal);
                    long roundDiscAmt = MoneyTools.CalculateRoundAmount(dblDiscAmt, roundingFactor, roundingType);

                    // Make sure we are not discounting more than the total amount
                    long lAdjustedTotalAmt;
                    // Uses the unrounded share for the comparison, so the item total wins whenever
                    // the raw share would exceed it in the item's sign direction.
                    if (iTotalAmt >= 0)
                        lAdjustedTotalAmt = iTotalAmt < (iDiscBasisAmt * dblPercentageOfTotal) ? iTotalAmt : roundDiscAmt;
                    else
                        lAdjustedTotalAmt = iTotalAmt > (iDiscBasisAmt * dblPercentageOfTotal) ? iTotalAmt : roundDiscAmt;

                    // Check if the last discount exceeds the Total amount
                    if (lAdjustedTotalAmt > Math.Abs(iTotalAmt) - totalAppliedDiscounts)
                        lAdjustedTotalAmt = Math.Abs(iTotalAmt) - totalAppliedDiscounts;

                    totalAppliedDiscounts += (int)lAdjustedTotalAmt;

                    discountData.Amount = (int)lAdjustedTotalAmt;
                    lDiscTotalAmt += (int)lAdjustedTotalAmt;
                }
            }

            return lDiscTotalAmt;
        }

        /// <summary>
        /// Adds up, for one occurrence of a discount, the check-level amounts held by every
        /// non-voided item carrying it except the last such item. CalculateDiscount uses the result
        /// to work out the remainder.
        /// </summary>
        private long TotalAppliedDiscounts(Order order, int discountId, long iDiscountAmt, long iDiscIdx)
        {
            if (order == null)
                return 0;

            int i;
            // The search starts at item 1, so item 0 can only match the last index when no later
            // item qualifies and 0 is returned.
            int lLastMIIndex = LastMIIndexWithDiscount(order, discountId, 1);
            long lTotalAmt = 0;

            for (i = 0; i < order.Items.Count; i++)
            {
                OrderItem mi = order.Items[i];

                if (mi.IsVoid)
                    continue;

                if (mi.FindDiscountInfoAmountByDiscountId(discountId) == null)
                    continue;

                if (i != lLastMIIndex)
                    lTotalAmt += mi.GetCheckLevelDiscountAmount(discountId, iDiscIdx);
            }

            return lTotalAmt;
        }

        /// <summary>
        /// Returns the highest index, from orderItemIndex onward, of a non-voided, non-zero-priced
        /// item carrying the discount. It returns 0 when none qualifies, so item 0 is then treated
        /// as the last.
        /// </summary>
        private int LastMIIndexWithDiscount(Order order, int discountId, int orderItemIndex)
        {
            int retIdx = 0;

            for (int i = orderItemIndex; i < order.Items.Count; i++)
            {
                OrderItem item = order.Items[i];
                if (item.IsVoid || item.Price == 0)
                    continue;

                List<ItemDiscountData> itemDiscList = item.GetAllDiscountAmounts();
                if (itemDiscList.FirstOrDefault(d => d.DiscountId == discountId) != null)
                    retIdx = i;
            }
            return retIdx;
        }


        /// <summary>
        /// The id is ignored, so every discount rounds with the same basis.
        /// </summary>
        private int CFG_GetDiscountRoundBasis(long iDiscID)
        {
            return 1; // Discount ROUND_BASIS_NONE
        }

        /// <summary>
        /// The id is ignored, so every discount uses the same rounding method.
        /// </summary>
        private RoundingType CFG_GetDiscountRoundMethod(long iDiscID)
        {
            return RoundingType.RoundOff; // Discount ROUND_BASIS_NONE
        }

        /// <summary>
        /// For a check-wide discount the basis is the sum of TotalPrice over all non-voided items
        /// carrying it. Otherwise it is the given item's TotalPrice, or 0 if that item is voided or
        /// lacks the discount.
        /// </summary>
        private int GetDiscountSalesBasis(Order order, Configuration.Discount discCfg, OrderItem item)
        {
            int iBasisAmt = 0;
            var items = discCfg.ApplyToTotal ? order.Items : new OrderItemCollection { item };

            foreach (OrderItem i in items)
            {
                if (i.IsVoid)
                    continue;
                var diList = i.GetAllDiscountAmounts();
                if (diList.FirstOrDefault(d => d.DiscountId == discCfg.Id) == null)
                    continue;
                iBasisAmt += i.TotalPrice;

                if (!discCfg.ApplyToTotal)
                    return iBasisAmt;

                // Outside VAT mode, without multi-discount support and with option 346 off, other
                // discounts already on each item are taken off. For example, items of 1000 and 500
                // carrying the discount, with the first also holding 100 of another, give 1400.
                if (!order.IsMultiDiscountSupport && !CFG_GetTermOptFlag(346) && !_terminalAttributes.Settings.IsVatEnabled)
                    foreach (var d in diList)
                        if (d.DiscountId != discCfg.Id)
                            iBasisAmt -= d.Amount;
            }

            return iBasisAmt;
        }
        #endregion
    }
}
