/*
 * Validates and applies discounts to an order and its items, and builds order items with their
 * modifiers and special instructions. AddDiscount refreshes the per-order settings and runs
 * ValidateDiscount. It then adds an ItemDiscountData entry to each eligible item and a Discount
 * record to either the order or the single item, and recomputes subtotals. Item entry goes through
 * one of two AddItem overloads: each creates an OrderItem with CreateItem, sets quantity and
 * price, and hands it to AssignItemToOrder, which attaches modifiers, instructions and existing
 * check-level discounts before appending the item. Both paths depend on
 * InitializeOrderCalculationSettings running first, because IsMultiDiscountSupport and
 * _isTermOpt147 are read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using log4net;

namespace DalveRio.Pos.Terminal.OrderLogic
{
  public partial class OrderCalculator
  {
    /// <summary>
    /// Throws InvalidCheckOrderOperation with a specific error code when cfgDisc cannot go on this
    /// order or item, and returns normally once at least one target is eligible. It is not
    /// read-only: in single-discount mode with bRemoveDisc true, an existing copy of the same
    /// discount Id is removed during the item scan. It reads order.IsMultiDiscountSupport, so
    /// InitializeOrderCalculationSettings must have run first.
    /// </summary>
    private void ValidateDiscount(
      DalveRio.Pos.Terminal.Configuration.Discount cfgDisc,
      DalveRio.Pos.Terminal.Transactions.Financial.Order order,
      DalveRio.Pos.Terminal.Transactions.Financial.OrderItem itemToDiscount, bool bRemoveDisc)
    {
      // In single-discount mode, a check whose items already carry any discount refuses another
      // one unless option flag 11 is set.
      if (!order.IsMultiDiscountSupport && !this.CFG_GetTermOptFlag(11) && this.DiscountExists(order.Items))
        throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountOneOnly, "Multiple discounts not allowed based on terminal options 347 & 11");
      // This flag picks the revenue-group path below instead of the per-item path. Example:
      // ApplyToTotal true, multi-discount off and flag 345 off gives false, so the check discount
      // is validated item by item over order.Items.
      bool applyToCheckTotal = (order.IsMultiDiscountSupport || this.CFG_GetTermOptFlag(345)) && cfgDisc.ApplyToTotal;
      // An order with no items can only take a discount on the revenue-group path.
      if (order.Items.Count <= 0 && !applyToCheckTotal)
        throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountNoMenuItems, string.Format("Need menu items OR terminal option 345 for [{0} - {1}]", cfgDisc.Id, cfgDisc.Name));
      int centerId = order.ProfitCenterId;
      int profitCenterGroupId = cfgDisc.ProfitCenterGroupId;
      // The order's profit center must belong to the discount's configured profit center group.
      if (!ConfigurationHelper.IsProfitCenterAllowedInGroup(this._terminalAttributes, this._configurationProvider, centerId, profitCenterGroupId))
        throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountInvalidProfitCenter, string.Format("Discount [{0} - {1}] not allowed in this profit center", cfgDisc.Id, cfgDisc.Name));
      // Multi-discount mode caps the number of stacked discounts and enforces exclusivity,
      // separately for check-level and item-level discounts.
      if (order.IsMultiDiscountSupport)
      {
        if (cfgDisc.ApplyToTotal)
        {
          int checkDiscountCount = 0;
          bool hasExclusiveDiscount = false;
          // Only existing discounts whose configuration is check-level are counted. First throws
          // InvalidOperationException if an order discount Id is not in the configured discounts.
          foreach (DalveRio.Pos.Terminal.Transactions.Financial.Discount oDisc in order.Discounts)
          {
            DalveRio.Pos.Terminal.Configuration.Discount existingDisc = this._configurationProvider.GetDiscounts(this._terminalAttributes).First<DalveRio.Pos.Terminal.Configuration.Discount>(d => d.Id == oDisc.Id);
            if (existingDisc.ApplyToTotal)
            {
              ++checkDiscountCount;
              if (existingDisc.IsExclusive)
                hasExclusiveDiscount = true;
            }
          }
          // The cap is 8 check-level discounts: with 7 present the new one passes, with 8 present
          // it is refused.
          if (checkDiscountCount >= 8)
            throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountMaxExceeded, string.Format("Exceeding {0} discounts", 8));
          // Exclusivity works in both directions: a new exclusive discount needs an empty set, and
          // nothing new may join a set that already holds an exclusive discount.
          if (checkDiscountCount > 0)
          {
            if (cfgDisc.IsExclusive)
              throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountCannotApplyExclusive, string.Format("Cannot add exclusive discount [{0} - {1}] when check already has discounts", cfgDisc.Id, cfgDisc.Name));
            if (hasExclusiveDiscount)
              throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountAlreadyExclusive, "Check already has an exclusive discount");
          }
        }
        else
        {
          // The item is refused when its net price minus its item discounts is zero and no
          // check-level amount on it is nonzero. Example: PriceNet 500, DiscountAmount 500 and no
          // check-level amounts throws.
          if (itemToDiscount.PriceNet - itemToDiscount.DiscountAmount == 0 && itemToDiscount.CheckLevelDiscountAmounts.FirstOrDefault<ItemDiscountData>(d => d.Amount != 0) == null)
            throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountItemPriceZero, string.Format("Cannot apply discount [{0} - {1}] when effect item price is zero.", cfgDisc.Id, cfgDisc.Name));
          // Each item holds at most 8 item-level discounts.
          if (itemToDiscount.ItemLevelDiscountAmounts.Count >= 8)
            throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountMaxExceeded, "Maximum item level discounts have been applied.");
          if (itemToDiscount.ItemLevelDiscountAmounts.Count > 0)
          {
            if (cfgDisc.IsExclusive)
              throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountItemCannotAddExclusive, string.Format("Cannot add an exclusive discount [{0} - {1}] to an item with discounts.", cfgDisc.Id, cfgDisc.Name));
            // Only index 0 is checked. Under the rule above, an exclusive discount is only added
            // to an item with no item-level discounts, and no later discount can join it, so on
            // this path an exclusive discount can only be first.
            ItemDiscountData discount = itemToDiscount.ItemLevelDiscountAmounts[0];
            DalveRio.Pos.Terminal.Configuration.Discount existingDisc = this._configurationProvider.GetDiscounts(this._terminalAttributes).First<DalveRio.Pos.Terminal.Configuration.Discount>(d => d.Id == discount.DiscountId);
            if (existingDisc.IsExclusive)
              throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountItemAlreadyHasExclusive, string.Format("The discount [{0} - {1}] cannot be applied to the item because an exclusive discount has already been applied to the item.", existingDisc.Id, existingDisc.Name));
          }
        }
      }
      bool discountApplicable = false;
      if (applyToCheckTotal)
      {
        IList<RevenueGroup> all;
        // A positive RuleId takes the revenue groups from the discount rule; otherwise the
        // discount's own allowed list is used.
        if (cfgDisc.RuleId > 0)
          all = this.CFG_GetDiscountRuleRevGroups(cfgDisc.RuleId);
        else
          all = cfgDisc.RevenueGroupsAllowed;
        if (all.Count == 0)
          throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountNoRevGroups, string.Format("No applicable revenue groups for [{0} - {1}]", cfgDisc.Id, cfgDisc.Name));
        // In single-discount mode, the revenue groups of each existing check discount are
        // subtracted from the new discount's groups. Example: new {A,B} minus existing {A} leaves
        // {B} and passes; existing {A,B} leaves nothing and throws.
        if (!order.IsMultiDiscountSupport)
        {
          // Works on a copy so that the configured revenue group list is not changed by the
          // removals below.
          List<RevenueGroup> revenueGroupGroup = new List<RevenueGroup>(4);
          revenueGroupGroup.AddRange(all);
          foreach (DalveRio.Pos.Terminal.Transactions.Financial.Discount oDisc in order.Discounts)
          {
            DalveRio.Pos.Terminal.Configuration.Discount discount = this._configurationProvider.GetDiscounts(this._terminalAttributes).First<DalveRio.Pos.Terminal.Configuration.Discount>(d => d.Id == oDisc.Id);
            IList<RevenueGroup> existingRevenueGroups;
            if (discount.RuleId > 0)
              existingRevenueGroups = this.CFG_GetDiscountRuleRevGroups(discount.RuleId);
            else
              existingRevenueGroups = discount.RevenueGroupsAllowed;
            foreach (RevenueGroup revenueGroup in existingRevenueGroups)
            {
              if (revenueGroupGroup.Contains(revenueGroup))
                revenueGroupGroup.Remove(revenueGroup);
            }
          }
          if (revenueGroupGroup.Count == 0)
            throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountMatchNotFound, string.Format("Discount [{0} - {1}] cannot be applied because its item types are covered by existing discounts.", cfgDisc.Id, cfgDisc.Name));
        }
        // On this path the discount counts as applicable without checking individual items.
        discountApplicable = true;
      }
      else
      {
        // A check-total discount examines every order item, while an item discount examines only
        // itemToDiscount.
        List<DalveRio.Pos.Terminal.Transactions.Financial.OrderItem> orderItemList;
        if (cfgDisc.ApplyToTotal)
          orderItemList = order.Items;
        else
          (orderItemList = new List<DalveRio.Pos.Terminal.Transactions.Financial.OrderItem>(1)).Add(itemToDiscount);
        foreach (DalveRio.Pos.Terminal.Transactions.Financial.OrderItem orderItem in orderItemList)
        {
          // Items the discount is not allowed on are skipped and do not make the discount
          // applicable.
          if (!this.DiscountAllowedOnItem(order, orderItem, this.GetItemById(orderItem.Id), cfgDisc, order.CheckTypeId))
            continue;
          bool alreadyApplied = false;
          // Duplicate detection runs only in single-discount mode; in multi-discount mode the same
          // Id may stack, subject to the caps above.
          foreach (ItemDiscountData itemDiscountData in orderItem.GetAllDiscountAmounts())
          {
            if (!order.IsMultiDiscountSupport && (int) itemDiscountData.DiscountId == cfgDisc.Id)
            {
              // With bRemoveDisc false, a repeat makes the item ineligible. With it true, the old
              // copy is removed and the item still counts, so AddDiscount, which passes true,
              // replaces the discount instead of duplicating it.
              if (!bRemoveDisc)
              {
                alreadyApplied = true;
                break;
              }
              else if (cfgDisc.ApplyToTotal)
              {
                // This removes the order-level record and this item's check-level amount. Amounts
                // on other items are removed when the loop reaches them.
                order.Discounts.RemoveAll(d => d.Id == cfgDisc.Id);
                orderItem.CheckLevelDiscountAmounts.RemoveAll(d => (int) d.DiscountId == cfgDisc.Id);
                break;
              }
              else
              {
                orderItem.Discounts.RemoveAll(d => d.Id == cfgDisc.Id);
                orderItem.ItemLevelDiscountAmounts.RemoveAll(d => (int) d.DiscountId == cfgDisc.Id);
                break;
              }
            }
          }
          // A single eligible item is enough to make the discount applicable.
          if (!alreadyApplied)
            discountApplicable = true;
        }
      }
      if (!discountApplicable)
      {
        throw new InvalidCheckOrderOperation(OrderErrorCodes.DiscountMatchNotFound, string.Format("No discountable items for [{0} - {1}]", cfgDisc.Id, cfgDisc.Name));
      }
    }

    /// <summary>
    /// Recomputed on each call from the current terminal options. Multi-discount mode needs option
    /// 347 on and option 304 off.
    /// </summary>
    private void InitializeOrderCalculationSettings(DalveRio.Pos.Terminal.Transactions.Financial.Order order)
    {
      order.IsVatMode = this._terminalAttributes.Settings.IsVatEnabled;
      order.IsMultiDiscountSupport = this._configurationProvider.GetTerminalOption(this._terminalAttributes, 347) && !this._configurationProvider.GetTerminalOption(this._terminalAttributes, 304);
      this._isTermOpt147 = this._configurationProvider.GetTerminalOption(this._terminalAttributes, TerminalOptionValue.DoNotSendToVideo);
    }

    /// <summary>
    /// openAmount is used only for discounts that prompt for an amount. Items the discount is not
    /// allowed on get no ItemDiscountData entry, but the Discount record is still added.
    /// </summary>
    public void AddDiscount(
      DalveRio.Pos.Terminal.Transactions.Financial.Order order,
      DalveRio.Pos.Terminal.Transactions.Financial.OrderItem itemToDiscount,
      DalveRio.Pos.Terminal.Configuration.Discount cfgDisc,
      int employeeId,
      decimal openAmount,
      string szExtraText,
      LOYALTY_TENDER_DATA pLoyaltyData = null)
    {
      this.InitializeOrderCalculationSettings(order);
      // Passing true lets a repeat of the same discount replace the previous copy in
      // single-discount mode.
      this.ValidateDiscount(cfgDisc, order, itemToDiscount, true);
      // MaxAmount is divided by 100 before the comparison. Example: MaxAmount 2500 accepts
      // openAmount 0 through 25.00 and refuses 25.01 or anything negative.
      if (cfgDisc.IsPromptForAmount && ((Decimal) openAmount < 0.0M || (Decimal) openAmount > (Decimal) cfgDisc.MaxAmount / 100.0M))
        throw new InvalidCheckOrderOperation(OrderErrorCodes.NotSupportedFunctionality, string.Format("Open discount [{0}] - {1}] invalid amount.", cfgDisc.Id, cfgDisc.Name));
      List<DalveRio.Pos.Terminal.Transactions.Financial.OrderItem> orderItemList;
      if (cfgDisc.ApplyToTotal)
        orderItemList = order.Items;
      else
        (orderItemList = new List<DalveRio.Pos.Terminal.Transactions.Financial.OrderItem>(1)).Add(itemToDiscount);
      // Each eligible item gets an entry carrying only the discount Id and the employee; no amount
      // is set here.
      foreach (DalveRio.Pos.Terminal.Transactions.Financial.OrderItem orderItem in orderItemList)
      {
        if (this.DiscountAllowedOnItem(order, orderItem, this.GetItemById(orderItem.Id), cfgDisc, order.CheckTypeId))
        {
          ItemDiscountData itemDiscountData = new ItemDiscountData()
          {
            DiscountId = (short) cfgDisc.Id,
            EmployeeId = employeeId
          };
          if (cfgDisc.ApplyToTotal)
            orderItem.CheckLevelDiscountAmounts.Add(itemDiscountData);
          else
            orderItem.ItemLevelDiscountAmounts.Add(itemDiscountData);
        }
      }
      DalveRio.Pos.Terminal.Transactions.Financial.Discount discount = new DalveRio.Pos.Terminal.Transactions.Financial.Discount()
      {
        Id = cfgDisc.Id,
        Description = cfgDisc.Name,
        EmployeeId = employeeId,
        ExtraData = szExtraText
      };
      // The open amount is interpreted with the percent flag, option flag 374 and the terminal
      // currency divisor.
      if (cfgDisc.IsPromptForAmount)
        discount.SetOpenAmount(openAmount, cfgDisc.IsPercentBased, this.CFG_GetTermOptFlag(374), this._terminalAttributes.CurrencyDivisor);
      // The SKU is copied only when one is configured and option flag 247 is set.
      if (!string.IsNullOrEmpty(cfgDisc.Sku) && this.CFG_GetTermOptFlag(247))
        discount.SKU = cfgDisc.Sku;
      if (cfgDisc.ApplyToTotal)
        order.Discounts.Add(discount);
      else
      {
        // An item-level discount is recorded on the one item it targets.
        discount.TotalItems = 1;
        itemToDiscount.Discounts.Add(discount);
      }
      // Subtotals are recomputed after all discount records are in place.
      // VoidDanglingCheckDiscounts then runs on the updated totals, but only in single-discount
      // mode without option flag 345.
      this.UpdateSubtotals(order);
      if (this.CFG_GetTermOptFlag(345) || order.IsMultiDiscountSupport)
        return;
      this.VoidDanglingCheckDiscounts(order);
    }

    /// <summary>
    /// Falls back to price level 1 when the order's level has no price, and throws
    /// ConfigurationNotFoundException code 22 when neither exists. Example: an order at level 3 for
    /// an item priced only at levels 1 and 2 gets the level 1 price.
    /// </summary>
    private ItemPriceLevel GetItemPriceLevel(DalveRio.Pos.Terminal.Configuration.Item cfgItem, int priceLevelId)
    {
      List<ItemPriceLevel> itemPriceLevelList = this._configurationProvider.GetPricesByItemId(this._terminalAttributes, cfgItem.Id).ToList<ItemPriceLevel>();
      return itemPriceLevelList.FirstOrDefault<ItemPriceLevel>(p => p.ItemId == cfgItem.Id && p.PriceLevelId == priceLevelId) ?? itemPriceLevelList.FirstOrDefault<ItemPriceLevel>(p => p.ItemId == cfgItem.Id && p.PriceLevelId == 1) ?? throw new ConfigurationNotFoundException(22, string.Format("Unable to find price for item ID [{0}]", cfgItem.Id));
    }

    /// <summary>
    /// Uses the same fallback as for items: the requested level first, then level 1, otherwise
    /// ConfigurationNotFoundException code 22.
    /// </summary>
    private ModifierAndPriceLevel GetModifierPriceLevel(
      DalveRio.Pos.Terminal.Configuration.Modifier cfgModifier,
      int priceLevelId)
    {
      List<ModifierAndPriceLevel> modifierAndPriceLevelList = this._configurationProvider.GetPricesByModifierId(this._terminalAttributes, cfgModifier.Id).ToList<ModifierAndPriceLevel>();
      return modifierAndPriceLevelList.FirstOrDefault<ModifierAndPriceLevel>(p => p.ModifierId == cfgModifier.Id && p.PriceLevelId == priceLevelId) ?? modifierAndPriceLevelList.FirstOrDefault<ModifierAndPriceLevel>(p => p.ModifierId == cfgModifier.Id && p.PriceLevelId == 1) ?? throw new ConfigurationNotFoundException(22, string.Format("Unable to find price for modifier ID [{0}]", cfgModifier.Id));
    }

    public DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier AddModifier(
      DalveRio.Pos.Terminal.Transactions.Financial.Order order,
      DalveRio.Pos.Terminal.Transactions.Financial.OrderItem item,
      DalveRio.Pos.Terminal.Configuration.Modifier cfgModifier)
    {
      // The price follows the order's current price level, with the level 1 fallback described
      // above.
      ModifierAndPriceLevel modifierPriceLevel = this.GetModifierPriceLevel(cfgModifier, (int) order.PriceLevelId);
      var price = modifierPriceLevel != null ? modifierPriceLevel.Price : cfgModifier.BasePrice;
      DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier orderItemModifier = new DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier()
      {
        Id = cfgModifier.Id,
        Price = price,
        PmixItemId = new int?(cfgModifier.MenuItemId),
        ReceiptText = cfgModifier.Name,
        ShowOnKitchenVideo = this._isTermOpt147,
        OriginatingCheckNumber = order.OrderNumber
      };
      // Net price starts equal to the gross price; later discount handling can move it away.
      orderItemModifier.PriceNet = orderItemModifier.Price;
      item.Modifiers.Add(orderItemModifier);
      // The item's Price accumulates modifier cost, using the modifier's Quantity at the moment it
      // is added.
      item.Price += orderItemModifier.Price * orderItemModifier.Quantity;
      return orderItemModifier;
    }

    /// <summary>
    /// A configured Id takes precedence: an Id above 0 uses the configured name and ignores text.
    /// Otherwise nonblank text becomes a free-form instruction with no Id. Example: id 0 with text
    /// "no onions" gives free text; id 0 with blank text throws.
    /// </summary>
    public void AddSpecialInstruction(
      DalveRio.Pos.Terminal.Transactions.Financial.Order order,
      List<DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction> instructions,
      int id,
      string text)
    {
      DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction specialInstruction;
      if (id > 0)
      {
        DalveRio.Pos.Terminal.Configuration.SpecialInstruction specialInstruction1 = this._configurationProvider.GetSpecialInstructions(this._terminalAttributes).FirstOrDefault<DalveRio.Pos.Terminal.Configuration.SpecialInstruction>(s => s.Id == id);
        if (specialInstruction1 == null)
          throw new ConfigurationNotFoundException(16, id, "SpecialInstruction");
        specialInstruction = new DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction()
        {
          Id = (short) id,
          Text = specialInstruction1.Name
        };
      }
      else if (!string.IsNullOrWhiteSpace(text))
        specialInstruction = new DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction()
        {
          Text = text
        };
      else
        throw new InvalidCheckOrderOperation(OrderErrorCodes.NotSupportedFunctionality, "Special instruction provided is missing ID and/or has no text.");
      // Both kinds of instruction are stamped with the order number before being appended to the
      // caller's list.
      specialInstruction.OriginatingCheckNumber = order.OrderNumber;
      instructions.Add(specialInstruction);
    }

    /// <summary>
    /// Copies item configuration and order defaults; callers set quantity and price afterwards.
    /// </summary>
    private DalveRio.Pos.Terminal.Transactions.Financial.OrderItem CreateItem(
      DalveRio.Pos.Terminal.Transactions.Financial.Order order,
      DalveRio.Pos.Terminal.Configuration.Item item)
    {
      return new DalveRio.Pos.Terminal.Transactions.Financial.OrderItem()
      {
        Id = item.Id,
        IsTaxIncluded = item.IsTaxIncluded,
        IsWeightedItem = item.IsWeighted,
        ProductClassId = item.ProductClassId,
        RevenueCategoryId = item.RevenueCategoryId,
        EmployeeId = order.ServerId,
        MealPeriodId = order.MealPeriodId,
        ProfitCenterId = order.ProfitCenterId,
        Description = item.ReceiptLabel,
        PriceLevel = (int) order.PriceLevelId
      };
    }

    /// <summary>
    /// The nonzero employee, profit center and meal period arguments override the order defaults
    /// set by CreateItem; zero keeps those defaults.
    /// </summary>
    private void AssignItemToOrder(
      DalveRio.Pos.Terminal.Transactions.Financial.Order order,
      DalveRio.Pos.Terminal.Configuration.Item cfgItem,
      DalveRio.Pos.Terminal.Transactions.Financial.OrderItem orderItem,
      List<DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier> modifiers = null,
      List<DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction> instructions = null,
      int employeeId = 0,
      int profitCenterId = 0,
      int mealPeriodId = 0)
    {
      bool isGiftCard = false;
      bool useFirstItemSeat = false;
      int firstItemSeatId = 0;
      // Refreshed here because IsMultiDiscountSupport is read below and _isTermOpt147 is read by
      // AddModifier.
      this.InitializeOrderCalculationSettings(order);
      orderItem.OriginatingCheckNumber = order.OrderNumber;
      // On a split check at seat 1, the new item takes the seat of the order's first item. This
      // reads Items[0], so the order must already hold an item.
      if (order.IsSplitCheck && order.SeatId == 1)
      {
        useFirstItemSeat = true;
        firstItemSeatId = order.Items[0].SeatId;
      }
      // Each item adds its configured cover count to the order.
      if (cfgItem.CoverCount > 0)
        order.CoverCount += (short) cfgItem.CoverCount;
      // The entered price is captured before modifiers are attached, because AddModifier raises
      // orderItem.Price.
      orderItem.ManualEnteredPrice = (long) orderItem.Price;
      isGiftCard = this.GetItemGiftCardFlag(cfgItem);
      if (order.CourseId > 0)
        orderItem.CourseId = (int) order.CourseId;
      orderItem.PriceLevel = (int) order.PriceLevelId;
      // Package items keep their existing seat; other items take the order's current seat.
      if (!orderItem.IsInPackage)
        orderItem.SeatId = order.SeatId;
      if (useFirstItemSeat)
        orderItem.SeatId = firstItemSeatId;
      orderItem.IsTaxRemoved = order.IsTaxRemoved;
      // Modifiers are rebuilt from configuration by Id. Only Quantity and NestLevel come from the
      // caller's objects, and an unknown Id throws ConfigurationNotFoundException code 17.
      if (modifiers != null)
      {
        foreach (DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier modifier in modifiers)
        {
          DalveRio.Pos.Terminal.Configuration.Modifier modifierById = this._configurationProvider.GetModifierById(this._terminalAttributes, modifier.Id);
          if (modifierById == null)
            throw new ConfigurationNotFoundException(17, modifier.Id, "Modifier");
          DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier orderItemModifier = this.AddModifier(order, orderItem, modifierById);
          orderItemModifier.Quantity = modifier.Quantity;
          orderItemModifier.NestLevel = modifier.NestLevel;
        }
      }
      if (instructions != null)
      {
        foreach (DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction instruction in instructions)
          this.AddSpecialInstruction(order, orderItem.SpecialInstructions, instruction.Id, instruction.Text);
      }
      // A second pass runs after all modifiers are attached. It finds the first attached modifier
      // with the matching Id, so several modifiers sharing an Id put their instructions on the
      // first.
      if (modifiers != null)
      {
        foreach (DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier modifier in modifiers)
        {
          DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier orderItemModifier = orderItem.Modifiers.FirstOrDefault<DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier>(x => x.Id == modifier.Id);
          if (modifier.SpecialInstructions != null)
          {
            foreach (DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction instruction in modifier.SpecialInstructions)
              this.AddSpecialInstruction(order, orderItemModifier.SpecialInstructions, instruction.Id, instruction.Text);
          }
        }
      }
      if (employeeId > 0)
        orderItem.EmployeeId = employeeId;
      if (profitCenterId > 0)
        orderItem.ProfitCenterId = profitCenterId;
      if (mealPeriodId > 0)
        orderItem.MealPeriodId = mealPeriodId;
      // In multi-discount mode, every existing check discount is extended to the new item when it
      // is allowed on it. An order discount missing from configuration throws code 16.
      foreach (DalveRio.Pos.Terminal.Transactions.Financial.Discount checkDiscount in order.Discounts)
      {
        if (order.IsMultiDiscountSupport)
        {
          DalveRio.Pos.Terminal.Configuration.Discount cfgDisc = this._configurationProvider.GetDiscounts(this._terminalAttributes).FirstOrDefault<DalveRio.Pos.Terminal.Configuration.Discount>(d => d.Id == checkDiscount.Id);
          if (cfgDisc == null)
            throw new ConfigurationNotFoundException(16, (int) checkDiscount.Id, "Discount");
          if (this.DiscountAllowedOnItem(order, orderItem, cfgItem, cfgDisc, order.CheckTypeId))
            orderItem.CheckLevelDiscountAmounts.Add(new ItemDiscountData((short) cfgDisc.Id));
        }
      }
      // The item is appended last, so it is not in order.Items while its discounts are evaluated.
      order.Items.Add(orderItem);
    }

    private bool GetItemGiftCardFlag(DalveRio.Pos.Terminal.Configuration.Item cfgItem)
    {
      return false;
    }

    /// <summary>
    /// Prices the item from the order's price level, falling back to level 1.
    /// </summary>
    public DalveRio.Pos.Terminal.Transactions.Financial.OrderItem AddItem(
      DalveRio.Pos.Terminal.Transactions.Financial.Order order,
      DalveRio.Pos.Terminal.Configuration.Item cfgItem,
      int quantity,
      List<DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier> modifiers = null,
      List<DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction> instructions = null,
      int employeeId = 0,
      int profitCenterId = 0,
      int mealPeriodId = 0)
    {
      ItemPriceLevel itemPriceLevel = this.GetItemPriceLevel(cfgItem, (int) order.PriceLevelId);
      DalveRio.Pos.Terminal.Transactions.Financial.OrderItem orderItem = this.CreateItem(order, cfgItem);
      orderItem.PriceLevel = (int) order.PriceLevelId;
      orderItem.Quantity = quantity;
      orderItem.Price = itemPriceLevel.Price;
      this.AssignItemToOrder(order, cfgItem, orderItem, modifiers, instructions, employeeId, profitCenterId, mealPeriodId);
      return orderItem;
    }

    /// <summary>
    /// Uses the caller's price directly, with no price level lookup.
    /// </summary>
    public DalveRio.Pos.Terminal.Transactions.Financial.OrderItem AddItem(
      DalveRio.Pos.Terminal.Transactions.Financial.Order order,
      DalveRio.Pos.Terminal.Configuration.Item cfgItem,
      int price,
      int quantity,
      List<DalveRio.Pos.Terminal.Transactions.Financial.OrderItemModifier> modifiers = null,
      List<DalveRio.Pos.Terminal.Transactions.Financial.OrderSpecialInstruction> instructions = null,
      int employeeId = 0,
      int profitCenterId = 0,
      int mealPeriodId = 0)
    {
      DalveRio.Pos.Terminal.Transactions.Financial.OrderItem orderItem = this.CreateItem(order, cfgItem);
      orderItem.PriceLevel = 1;
      orderItem.Quantity = quantity;
      orderItem.Price = (int) price;
      this.AssignItemToOrder(order, cfgItem, orderItem, modifiers, instructions, employeeId, profitCenterId, mealPeriodId);
      return orderItem;
    }
  }
}
