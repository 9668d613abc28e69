/*
 * Builds and changes one guest check (Order) using terminal configuration: it creates or adopts an
 * order, adds items and discounts, records payments, and hands pricing and subtotal math to an
 * OrderCalculator created in the constructor. Configuration lookups go through the provider, keyed
 * by the terminal attributes, and throw ConfigurationNotFoundException when an id is not
 * configured. All instance methods share the order held in a private field. With the two-argument
 * constructor, CreateOrder or InitializeFromOrder must run before any item, discount or payment
 * call. Payment handling checks a tender's over-tender rule, copies the tender's settings onto the
 * payment and applies cash rounding. AddPaymentAndCheckTenderReductions also reports whether the
 * tender lowered the balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.OrderLogic
{
    public class OrderBuilder
    {
        /// <summary>
        /// Price level stamped on every order CreateOrder builds, and the last fallback in
        /// GetCheckPriceLevelByCheckType.
        /// </summary>
        private const int DefaultPriceLevelId = 1;

        private readonly ITerminalConfigurationProvider _configurationProvider;
        private readonly TerminalInstanceAttributes _terminalAttributes;
        /// <summary>
        /// The order that every instance method reads and changes; it stays null until CreateOrder
        /// or InitializeFromOrder when the two-argument constructor is used.
        /// </summary>
        private Order _order;

        public OrderBuilder(ITerminalConfigurationProvider configurationProvider, TerminalInstanceAttributes terminalAttributes) : this(configurationProvider, terminalAttributes, null)
        {
        }

        /// <summary>
        /// Stores the given order as is, so callers that pass an existing order can skip
        /// CreateOrder.
        /// </summary>
        public OrderBuilder(ITerminalConfigurationProvider configurationProvider, TerminalInstanceAttributes terminalAttributes, Order order)
        {
            _configurationProvider = configurationProvider;
            // The calculator gets the same provider and attributes, and every add, discount and
            // subtotal step below is delegated to it.
            Calculator = new OrderCalculator(terminalAttributes, configurationProvider);

            _terminalAttributes = terminalAttributes;
            _order = order;
        }

        public OrderCalculator Calculator { get; }

        #region Create and attribute management

        /// <summary>
        /// Passes DefaultPriceLevelId (1) in the meal period position, so orders created through
        /// this overload get meal period 1.
        /// </summary>
        public Order CreateOrder(int terminalId, int profitCenterId, int checkTypeId, int employeeId)
        {
            return CreateOrder(terminalId, profitCenterId, checkTypeId, employeeId, DefaultPriceLevelId);
        }

        /// <summary>
        /// The employee and check type are checked before anything is built, so a failed lookup
        /// leaves the current _order in place; on success _order is replaced.
        /// </summary>
        public Order CreateOrder(int terminalId, int profitCenterId, int checkTypeId, int employeeId, int mealPeriodId)
        {
            var employee = _configurationProvider.GetEmployeeById(_terminalAttributes, employeeId);

            if (employee == null)
            {
                throw new ConfigurationNotFoundException(13, employeeId, "Employee");
            }

            var cfgCheckType = _configurationProvider.GetCheckTypes(_terminalAttributes).FirstOrDefault(c => c.Id == checkTypeId);

            if (cfgCheckType == null)
            {
                throw new ConfigurationNotFoundException(15, checkTypeId, "Check Type");
            }

            // A single UTC instant feeds both the UTC and the local open time, so the two fields
            // describe the same moment.
            var openUtcDateTime = DateTime.UtcNow;

            // UniqueId and OrderNumber are not assigned here; AssignNewOrderAttributes sets them.
            _order = new Order
            {
                CheckTypeId = checkTypeId,
                OpenTerminalId = terminalId,
                ProfitCenterId = profitCenterId,
                ServerId = employeeId,
                MealPeriodId = mealPeriodId,
                OpenUtcDateTime = openUtcDateTime,
                TimeZoneStandardName = _terminalAttributes.TimeZoneStandardName,
                OpenDateTime = RegistryTimeZoneInformation.FromUniversalTime(_terminalAttributes.TimeZoneStandardName, openUtcDateTime),
                CashierName = employee.POSName, // Yes, this is in fact the POS name of the employee ID.
                CashierId = employee.Id,
                EnterpriseDecimalDigits = (byte)_terminalAttributes.DecimalDigits,
                IsIRSAllocable = cfgCheckType.IsSalesTippable,
                IsIRSCharged = cfgCheckType.IsSalesTippable,
                PriceLevelId = DefaultPriceLevelId
            };

            // The opening employee also becomes the first entry in the server list.
            _order.Servers.Add(new Server { Id = employeeId, Name = employee.POSName });

            return _order;
        }

        /// <summary>
        ///		Used to update any local objects with information on a cloned Order (i.e. Copy a check)
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public Order InitializeFromOrder(Order order)
        {
            // Adopts the reference as given and changes none of its identifiers, so a cloned order
            // still needs AssignNewOrderAttributes.
            _order = order;
            return _order;
        }

        /// <summary>
        ///     This method must be called whenever the order object is cloned. This is necessary to make sure
        ///     that the cloned order object is a new order entity with its own internal identifiers.
        /// </summary>
        /// <param name="order"></param>
        public void AssignNewOrderAttributes(Order order)
        {
            order.UniqueId = Guid.NewGuid();
            // Requests a number from the provider on every call and formats it with the order's
            // open terminal id, so two calls request two numbers.
            order.OrderNumber = Order.FormatOrderNumber(order.OpenTerminalId, _configurationProvider.GetNextOrderNumber(_terminalAttributes));
            // Forces the status back to Open whatever state the source order was in.
            order.Status = OrderStatus.Open;
        }

        #endregion Create and attribute management

        #region Calculations

        private Configuration.Discount GetDiscountById(int id)
        {
            // Searches the full configured discount list; callers decide between item and check
            // level through ApplyToTotal.
            var cfgDiscount = _configurationProvider.GetDiscounts(_terminalAttributes).FirstOrDefault(d => d.Id == id);

            if (cfgDiscount == null)
            {
                throw new ConfigurationNotFoundException(16, id, "Discount");
            }

            return cfgDiscount;
        }

        public void AddDiscountToItem(int itemIndex, int id, int employeeId, decimal amount = 0.0m, string additionalData = null)
        {
            var cfgDiscount = GetDiscountById(id);

            // Only discounts with ApplyToTotal false are accepted here; check-level ones must go
            // through AddDiscountToOrder.
            if (cfgDiscount.ApplyToTotal)
            {
                throw new InvalidCheckOrderOperation(OrderErrorCodes.CheckLevelDiscountMisuse, $"Check level discount [{cfgDiscount.Id}] - {cfgDiscount.Name}] cannot be added as an item discount.");
            }
            // Upper-bound check: with 3 items, index 3 is refused.
            if (itemIndex > _order.Items.Count - 1)
            {
                throw new InvalidCheckOrderOperation(OrderErrorCodes.MenuItemOutsideListBounds, "Menu item index is outside the bounds of the list of items.");
            }
            Calculator.AddDiscount(_order, _order.Items[itemIndex], cfgDiscount, employeeId, amount, additionalData);
        }

        public void AddDiscountToOrder(int id, int employeeId, decimal amount = 0.0m, string additionalData = null)
        {
            var cfgDiscount = GetDiscountById(id);

            if (!cfgDiscount.ApplyToTotal)
            {
                throw new InvalidCheckOrderOperation(OrderErrorCodes.CheckLevelDiscountMisuse, $"Item level discount [{cfgDiscount.Id}] - {cfgDiscount.Name}] cannot be added as check-level discount.");
            }

            // A null item tells the calculator that the discount applies to the whole check.
            Calculator.AddDiscount(_order, null, cfgDiscount, employeeId, amount, additionalData);
        }

        /// <summary>
        /// Removes the check-level discount from the order and its recorded share from each item,
        /// then recalculates subtotals so the totals no longer include it.
        /// </summary>
        public void RemoveDiscountFromOrder(Transactions.Financial.Discount discount)
        {
            _order.Discounts.Remove(discount);

            foreach (var orderItem in _order.Items)
            {
                // Items with an empty share list are skipped; a null list produces a null match
                // below and is skipped there.
                if (orderItem.CheckLevelDiscountAmounts?.Count == 0)
                {
                    continue;
                }

                // Matching uses the discount's Id, and only the first entry with that id is
                // removed from each item.
                var absoluteTotalToAdd = orderItem.CheckLevelDiscountAmounts?.FirstOrDefault(d => d.DiscountId == discount.Id);

                if (absoluteTotalToAdd == null)
                {
                    continue;
                }

                orderItem.CheckLevelDiscountAmounts.Remove(absoluteTotalToAdd);
            }

            CalculateSubtotals();
        }

        private Item GetItemById(int id)
        {
            // Shared lookup for the item-adding methods, so unknown or inactive items throw before
            // the calculator is called.
            var cfgItem = _configurationProvider.GetItemById(_terminalAttributes, id);

            if (cfgItem == null)
            {
                throw new ConfigurationNotFoundException(16, id, "Item");
            }

            // Inactive items are refused with the ItemIs86Eed code, before any add reaches the
            // calculator.
            if (cfgItem.IsItemNotActive)
            {
                throw new InvalidCheckOrderOperation(OrderErrorCodes.ItemIs86Eed, "Item is 86ed.");
            }

            return cfgItem;
        }

        /// <summary>
        /// Price comes from the calculator and the item configuration; a call with two int
        /// arguments, such as AddItem(7, 2), binds here with quantity 2.
        /// </summary>
        public OrderItem AddItem(int id, int quantity, List<OrderItemModifier> modifiers = null, List<OrderSpecialInstruction> instructions = null, int employeeId = 0, int profitCenterId = 0, int mealPeriodId = 0)
        {
            var cfgItem = GetItemById(id);
            return Calculator.AddItem(_order, cfgItem, quantity, modifiers, instructions, employeeId, profitCenterId, mealPeriodId);
        }

        /// <summary>
        /// Overload with an explicit price: a call with three int arguments, such as AddItem(7,
        /// 500, 2), binds here with price 500 and quantity 2.
        /// </summary>
        public OrderItem AddItem(int id, int price, int quantity, List<OrderItemModifier> modifiers = null, List<OrderSpecialInstruction> instructions = null, int employeeId = 0, int profitCenterId = 0, int mealPeriodId = 0)
        {
            var cfgItem = GetItemById(id);

            return Calculator.AddItem(_order, cfgItem, price, quantity, modifiers, instructions, employeeId, profitCenterId, mealPeriodId);
        }

        public OrderItem AddWeightedItem(int id, decimal weight, List<OrderItemModifier> modifiers = null, List<OrderSpecialInstruction> instructions = null, int employeeId = 0, int profitCenterId = 0, int mealPeriodId = 0)
        {
            var cfgItem = GetItemById(id);

            // Only items flagged IsWeighted can be added by weight; others throw
            // InvalidConfigurationException.
            if (!cfgItem.IsWeighted)
            {
                throw new InvalidConfigurationException(ConfigurationAttributeTypes.Item, $"Item [{id}] is not weighted. Unable to add to order.");
            }

            return Calculator.AddWeightedItem(_order, cfgItem, weight, modifiers, instructions, employeeId, profitCenterId, mealPeriodId);
        }

        public OrderPackage AddPackage()
        {
            return null;
        }

        /// <summary>
        /// Acts on the order and instruction list passed in, not on _order.
        /// </summary>
        public void AddSpecialInstruction(Order order, List<OrderSpecialInstruction> instructions, int id, string text)
        {
            Calculator.AddSpecialInstruction(order, instructions, id, text);
        }

        /// <summary>
        /// Returns the builder so calls can be chained.
        /// </summary>
        public OrderBuilder CalculateSubtotals()
        {
            Calculator.UpdateSubtotals(_order);
            return this;
        }

        #endregion Calculations

        #region Payment

        #region Tenders

        private Tender GetTender(int tenderId)
        {
            var cfgTender = _configurationProvider.GetTenders(_terminalAttributes).FirstOrDefault(t => t.Id == tenderId);

            if (cfgTender == null)
            {
                throw new ConfigurationNotFoundException(18, tenderId, "Tender");
            }

            return cfgTender;
        }

        private ProfitCenter GetProfitCenter(int profitCenterId)
        {
            var cfgProfitCenter = _configurationProvider.GetProfitCenters(_terminalAttributes).FirstOrDefault(p => p.ProfitCenterId == profitCenterId);

            if (cfgProfitCenter == null)
            {
                throw new ConfigurationNotFoundException(18, profitCenterId, "Profit Center");
            }

            return cfgProfitCenter;
        }

        /// <summary>
        /// Validates the tender's over-tender rule, copies tender settings onto the payment,
        /// rejects a duplicate TenderGuid, and records the payment or a pre-authorization. It then
        /// checks open tip, applies cash rounding and stores guest data.
        /// </summary>
        public OrderBuilder AddPayment(Payment payment, CheckLevelGuestData guestData = null, bool isPreAuth = false)
        {
            var cfgTender = GetTender(payment.Id);

            // When the order owes open tip and the payment carries a tip, the tip is used to pay
            // off the open tip, and the over-tender checks are skipped. With open tip 500 and
            // payment tip 300 the open tip becomes 200; a tip of 600 clears it to 0.
            if (_order.OpenTipAmount != 0 && payment.TipAmount != 0)
            {
                _order.OpenTipAmount = payment.TipAmount >= _order.OpenTipAmount ? 0 : _order.OpenTipAmount - payment.TipAmount;
            }
            else
            {
                // Each over-tender mode allows only its own overflow field: Breakage permits
                // BreakageAmount only, Change permits ChangeAmount only, and Tip permits TipAmount
                // only.
                switch (cfgTender.OverTenderCode)
                {
                    case OverTenderType.Breakage:

                        if (payment.ChangeAmount != 0 || payment.TipAmount != 0)
                        {
                            throw new ConfigurationException(ConfigurationAttributeTypes.Tender,
                                string.Format("Tender ID [{0}] [{1}] is only configured to over tender to breakage.",
                                cfgTender.Id, cfgTender.Name));
                        }

                        break;

                    case OverTenderType.Change:

                        if (payment.BreakageAmount != 0 || payment.TipAmount != 0)
                        {
                            throw new ConfigurationException(ConfigurationAttributeTypes.Tender,
                                string.Format("Tender ID [{0}] [{1}] is only configured to over tender to change.",
                                cfgTender.Id, cfgTender.Name));
                        }

                        break;

                    case OverTenderType.Tip:

                        if (payment.ChangeAmount != 0 || payment.BreakageAmount != 0)
                        {
                            throw new ConfigurationException(ConfigurationAttributeTypes.Tender,
                                string.Format("Tender ID [{0}] [{1}] is only configured to over tender to tip.",
                                cfgTender.Id, cfgTender.Name));
                        }

                        break;

                    // No, and any code not listed, forbids change, tip and breakage alike.
                    case OverTenderType.No:
                    default:

                        if (payment.ChangeAmount != 0 || payment.TipAmount != 0 || payment.BreakageAmount != 0)
                        {
                            throw new ConfigurationException(ConfigurationAttributeTypes.Tender,
                                string.Format("Tender ID [{0}] [{1}] is only configured to not have an over tender behavior.",
                                cfgTender.Id, cfgTender.Name));
                        }

                        break;
                }
            }

            // Copies the tender's configuration onto the payment, so later posting reads it from
            // the payment rather than from configuration.
            payment.VerificationCodeId = (byte)cfgTender.VerificationCode;
            payment.TenderId = cfgTender.Id;
            payment.ChangeId = cfgTender.FrankingCode;
            // An empty guid is replaced so the payment has an identity before the duplicate check.
            payment.TenderGuid = payment.TenderGuid == Guid.Empty ? Guid.NewGuid() : payment.TenderGuid;
            payment.IsIRSAllocable = !cfgTender.IsIrsNA;
            payment.IsPostToPms = cfgTender.IsPostPms;
            payment.PmsPostSystem1 = cfgTender.IsPostSystem1;
            payment.PmsPostSystem2 = cfgTender.IsPostSystem2;
            payment.PmsPostSystem3 = cfgTender.IsPostSystem3;
            payment.PmsPostSystem4 = cfgTender.IsPostSystem4;
            payment.PmsPostSystem5 = cfgTender.IsPostSystem5;
            payment.PmsPostSystem6 = cfgTender.IsPostSystem6;
            payment.PmsPostSystem7 = cfgTender.IsPostSystem7;
            payment.PmsPostSystem8 = cfgTender.IsPostSystem8;
            payment.PmsSiteId = cfgTender.PostSiteId;
            payment.IsCompTender = cfgTender.IsComp;
            payment.IsAutoRemoveTax = cfgTender.IsAutoRemoveTax;

            // This check runs after the fields above are written, so a rejected payment has been
            // changed but not added.
            if (_order.Payments.Any(p => p.TenderGuid == payment.TenderGuid))
            {
                throw new InvalidCheckOrderOperation(OrderErrorCodes.MenuItemOutsideListBounds, $"Order already has unique payment ID [{payment.TenderGuid}].");
            }

            var cfgProfitCenter = GetProfitCenter(this._order.ProfitCenterId);
            payment.SourceProperty = cfgProfitCenter.SourcePropertyCode;
            // The destination property falls back to the profit center's source property when the
            // tender has none.
            payment.DestinationProperty = !String.IsNullOrEmpty(cfgTender.DestinationPropertyCode)
                ? cfgTender.DestinationPropertyCode : cfgProfitCenter.SourcePropertyCode;

            if (isPreAuth)
            {
                // The pre-authorization copies PaymentAmount before the cash rounding below, and
                // it goes into PreAuthorizations instead of Payments.
                var preAuth = new PaymentPreAuthorization
                {
                    Payment = payment,
                    Class = payment.PaymentType,
                    CurrentAuthAmount = payment.PaymentAmount,
                    TipAmount = payment.TipAmount,
                    TpgAuthAmount = payment.PaymentAmount,
                    IsHostCapture = payment.IsHostCapture,
                    MaximumAuthAmount = payment.PaymentAmount,
                    RemainingBalance = payment.RemainingBalance
                };

                preAuth.Type = Payment.GetPaymentAccountType(preAuth.Class);

                _order.PreAuthorizations.Add(preAuth);
            }
            else
            {
                _order.Payments.Add(payment);
            }

            // The balance is computed after the payment is already in the list, from two
            // calculator subtotals.
            var remaining = Calculator.GetSubtotAmount(_order, 10, 0) - Calculator.GetSubtotAmount(_order, 12, 0);

            // When this throws, the payment has already been added to the order.
            if (_order.OpenTipAmount != 0 && remaining == 0)
            {
                throw new InvalidCheckOrderOperation(OrderErrorCodes.IncorrectOrderOpenTipAmount,
                    $"Order open tip amount is {_order.OpenTipAmount} pennies and remaining balance is 0.  Tender must consume remaining open tip amount");
            }

            // Cash Rounding
            if (cfgTender.Id == 1 && payment.PaymentAmount > remaining - 5 && _configurationProvider.GetTerminalOption(_terminalAttributes, 377))
            {
                // Cash rounding works in steps of 5 minor units. C# % keeps the dividend's sign,
                // so removing the remainder moves the payment toward zero: 1003 becomes 1000, and
                // -1003 becomes -1000.
                int sign = payment.PaymentAmount < 0 ? -1 : 1;
                int roundOff = 0;
                int modPayment = payment.PaymentAmount % 5;

                if (modPayment != 0)
                {
                    payment.PaymentAmount -= modPayment;
                }

                // Gap between the rounded payment and the balance by magnitude; remaining is cast
                // from long to int.
                modPayment = Math.Abs(payment.PaymentAmount) - (int) Math.Abs(remaining);

                if (modPayment > 0)
                {
                    modPayment %= 5;

                    if (modPayment > 0)
                    {
                        // Overpayment case: balance 1003 and payment 2000 give a gap of 997, 997 %
                        // 5 = 2, so roundOff = -3.
                        roundOff = modPayment - 5;
                    }
                }
                else if (modPayment < 0 && (modPayment >= -4))
                {
                    // Short by 1 to 4 units: balance 1003 and payment 1003 trimmed to 1000 give a
                    // gap of -3, so roundOff = -3 for a positive payment.
                    roundOff = modPayment * sign;
                }

                if (roundOff != 0)
                {
                    _order.CashTenderRoundAmount = roundOff;
                }

                // Change removes roundOff: with balance 1003 and payment 2000, change = (2000 -
                // 1003) - (-3) = 1000, a multiple of 5.
                if (payment.PaymentAmount > remaining)
                {
                    payment.ChangeAmount = (payment.PaymentAmount - (int)remaining) - roundOff;
                }
            }



            // Supplied guest data overwrites the order's tag data and guest info.
            if (guestData != null)
            {
                _order.TagData = guestData.TagData;
                _order.GuestInfo = new GuestInfo
                {
                    Id = guestData.GuestId,
                    Name = guestData.GuestName
                };

                // Existing loyalty data is kept when the guest data carries none.
                if (guestData.LoyaltyData != null)
                    _order.LoyaltyData = guestData.LoyaltyData;
            }

            return this;
        }

        /// <summary>
        /// True when the tender links to a discount (DiscountId above 0) or removes tax
        /// automatically; these are the same two cases AddPaymentAndCheckTenderReductions acts on.
        /// </summary>
        public bool DoesTenderReduceBalance(Tender cfgTender)
        {
            return cfgTender.DiscountId > 0 || cfgTender.IsAutoRemoveTax;
        }


        /// <summary>
        /// Adds the payment and, if the tender links to a discount or removes tax, applies that
        /// reduction. It returns the balance before and after, plus a message and a new payment
        /// amount when a payment that matched the old balance would now overshoot.
        /// </summary>
        public AppliedTenderReducesBalanceResult AddPaymentAndCheckTenderReductions(Payment payment, CheckLevelGuestData guestData = null)
        {
            var result = new AppliedTenderReducesBalanceResult
            {
                RemainingBefore = Calculator.GetRemainingBalance(this._order, true)
            };
            // Decided before the payment is added: the payment could close the check only if its
            // allocated revenue equals the balance at that point.
            result.CanReducedPaymentCloseCheck = (payment.AllocatedRevenueAmount == result.RemainingBefore);
            // A tender that is not configured throws here, before the order is changed.
            var tender = GetTender(payment.Id);

            // Add payment based on paymentInfo
            AddPayment(payment, guestData);
            // Subtotals are refreshed before the discount is added, so the discount works from the
            // totals that include the payment.
            CalculateSubtotals();

            // Check for tender reduction config
            if (tender.DiscountId > 0)
            {
                result.DiscountApplied = _configurationProvider.GetDiscounts(_terminalAttributes)
                    .FirstOrDefault(d => d.Id == tender.DiscountId);

                // A discount id that matches no configured discount is ignored, and HasReduction
                // stays false unless the tender also removes tax.
                if (result.DiscountApplied != null)
                {
                    result.HasReduction = true;
                    // AddDiscountToOrder throws if the linked discount is not check level; the
                    // discount is recorded under the order's server id.
                    AddDiscountToOrder(result.DiscountApplied.Id, _order.ServerId);
                }
            }

            if (tender.IsAutoRemoveTax)
            {
                result.HasReduction = true;
                result.Remaining = Calculator.GetSubtotAmount(this._order, 18, tender.Id);
            }

            if (result.HasReduction)
            {
                result.Remaining = Calculator.GetRemainingBalance(_order, true);
                // A message is built only when a balance remains and it differs from the balance
                // before the payment.
                if (result.Remaining != 0 && result.RemainingBefore != result.Remaining)
                {
                    result.Message += "This tender reduces the balance due.\n\n";
                    if (result.CanReducedPaymentCloseCheck)
                    {
                        // Example: balance before 1000, balance after the discount -150. With a
                        // currency divisor of 100, the message shows 1000 and 150 pennies as
                        // money. NewPaymentAmount is then 1000 plus the payment's tip and
                        // breakage.
                        result.ErrorNumber = 1;
                        result.Message +=
                            string.Format(
                                "Original payment of {0} has been reduced by {1} to close the order.\n\n",
                                MoneyTools.ToMoney(
                                    MoneyTools.PenniesToDecimal(result.RemainingBefore,
                                        _terminalAttributes.CurrencyDivisor), _terminalAttributes.CurrencyDivisor),
                                MoneyTools.ToMoney(
                                    MoneyTools.PenniesToDecimal(-result.Remaining, _terminalAttributes.CurrencyDivisor),
                                    _terminalAttributes.CurrencyDivisor));

                        // Get new payment amount
                        result.NewPaymentAmount = (int)result.RemainingBefore + payment.TipAmount + payment.BreakageAmount;

                        result.Remaining = Calculator.GetRemainingBalance(_order, true);
                    }
                }
            }
            else
            {
                // Without a reduction, the balance reported is the one taken before the payment.
                result.Remaining = result.RemainingBefore;
            }

            return result;
        }

        #endregion Tenders


        /// <summary>
        ///     Returns an item.
        /// </summary>
        /// <param name="itemIndex">Item's index in _order.Items</param>
        public OrderBuilder ReturnItem(int itemIndex)

        {
            // Marks the item as a return and negates Price and PriceNet. Subtotals are not
            // recalculated here, so chain CalculateSubtotals. A second call on the same index
            // negates the prices back.
            var item = _order.Items[itemIndex];

            item.VoidId = 254;
            item.IsReturn = true;
            item.Price *= -1;
            item.PriceNet *= -1;
            return this;
        }

        #endregion Payment

        /// <summary>
        /// Appends the team id directly to localized text, with no separator; team 3 gives the text
        /// followed by "3".
        /// </summary>
        public static string CreateTeamName(int teamId, ITerminalIntlText terminalIntlText, string language)
        {
            return $"{terminalIntlText.GetText(5059, language)}{teamId}";
        }

        /// <summary>
        /// Price level priority is check type, then meal period, then DefaultPriceLevelId; the meal
        /// period is read only when the check type has no price level above 0.
        /// </summary>
        public static int GetCheckPriceLevelByCheckType(ITerminalConfigurationProvider configurationProvider, TerminalInstanceAttributes terminalAttributes, int checkTypeId, CurrentMealPeriodInfo currentMealPeriod)
        {
            int priceLevelId;
            var cfgCheckType = configurationProvider.GetCheckTypes(terminalAttributes).FirstOrDefault(c => c.Id == checkTypeId);

            if (cfgCheckType == null)
            {
                throw new ConfigurationNotFoundException(15, checkTypeId, "CheckType");
            }

            // Example: check type level 0 and meal period level 4 give 4; both 0 give 1.
            if (cfgCheckType.PriceLevelId > 0)
            {
                priceLevelId = cfgCheckType.PriceLevelId;
            }
            else if (currentMealPeriod.PriceLevelId > 0)
            {
                priceLevelId = currentMealPeriod.PriceLevelId;
            }
            else
            {
                priceLevelId = DefaultPriceLevelId;
            }

            return priceLevelId;
        }
    }
}
