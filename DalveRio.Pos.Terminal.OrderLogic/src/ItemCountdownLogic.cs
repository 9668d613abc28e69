using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using log4net;

namespace DalveRio.Pos.Terminal.OrderLogic
{
  public class ItemCountdownLogic
  {
    public TerminalInstanceAttributes TerminalAttributes { get; set; }
    public ITerminalConfigurationProvider ConfigurationProvider { get; set; }
    public IItemCountdownProvider ItemCountdownProvider { get; set; }

    private readonly ILog _log = LogManager.GetLogger(typeof(ItemCountdownLogic));

    /// <summary>
    /// Marks as sold out (86) any tracked item in the group whose quantity is at or below its
    /// cut-off and is not already marked. The check is skipped entirely unless the 86 option is on.
    /// </summary>
    public async Task IterateItemsAnd86Async(int profitCenterId, IcdGroup icdGroup)
    {
      if (!ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TO_293_IcdAuto86))
        return;

      if (!icdGroup.IsTracking)
        return;

      List<int> current86Items = null; 

      // Chooses the scope for sold-out marks: the group Id under level-1 processing, 0 when level
      // 2 is disabled, otherwise the profit center.
      int smu86ItemProfitCenterId =
        ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.ICDProcessLvl1)
          ? icdGroup.Id
          : (ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.ICDDisableLvl2x9))
            ? 0
            : profitCenterId;

      var isGalleyMode = ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TO_294_IcdGalleyModeEnabled);

      foreach (var icdItem in icdGroup.Items)
      {
        if (icdItem.ModifierId > 0)
        {
          // skipping modifiers altogether, we don't track 'em
          continue;
        }

        if (isGalleyMode && icdItem.ModifierId != 0 && icdItem.InitialQuantity <= 0 || icdItem.InitialQuantity <= 0)
        {
          continue;
        }

        // we need value 1 (or higher) to be tracked - items not in file or with value of 0 are not tracked or that are not "Cut-Off" enabled
        if (icdItem.Id <= 0 || isGalleyMode && !icdItem.IsCutoffEnabled)
          continue;

        // this item is already at or below cut-off, but did we mark it as 86 in SMU?  if not, let's do it now.
        if (icdItem.Quantity <= icdItem.ThresholdCutoff)
        {
          // The current 86 list is fetched only once and only when some item has reached its
          // cut-off.
          if (current86Items == null)
            current86Items = await ItemCountdownProvider.ItemIds86edAsync(TerminalAttributes, smu86ItemProfitCenterId);

          if (current86Items.Contains(icdItem.Id))
          {
            continue;
          }

          if (_log.IsDebugEnabled) _log.Info($"ICD: 86 item # [{icdItem.Id}], pc # [{smu86ItemProfitCenterId}], term # [{TerminalAttributes.TerminalId}]");
          var smu86Item = new Smu86Item(icdItem.Id, smu86ItemProfitCenterId);
          await ItemCountdownProvider.Upload86StatusAsync(true, TerminalAttributes, smu86Item);
          // Broadcast runs on the thread pool so this loop does not wait for it; the upload has
          // already completed by then.
          ThreadPool.QueueUserWorkItem(state=>ItemCountdownProvider.Broadcast86Status(true, TerminalAttributes, smu86Item));
        }
      }
    }

    /// <summary>
    /// Builds quantity-on-hand adjustments for the order: sent items subtract their quantity, and
    /// voids that reach the kitchen printer add it back. Refunds and untracked groups are ignored.
    /// </summary>
    public async Task ProcessQuantityOnHandAdjustments(Order order, int groupId, int galleyId = 1, bool isGalleyMode = false)
    {
      if (!ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TO_290_IcdEnabled))
        return;

      if (order.IsClosedRefund)
        return;

      if (order.IsRefund)
        return;

      isGalleyMode = ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TO_294_IcdGalleyModeEnabled);

      var group = await ItemCountdownProvider.GetGroupListItemByIdAsync(galleyId, groupId, isGalleyMode);
      if (group == null || !group.IsTracking)
        return;

      if (order.AssociatedOrderNumber > 0 && order.IsSplitCheck)
      {
      }

      var adjustments = new List<IcdItemAdjustment>();

      var isTermOptGalleyModifiers = ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TO_298_IcdGalleyAssignItemModifiers);

      for (var itemIndex = 0; itemIndex < order.Items.Count; ++itemIndex)
      {
        var item = order.Items[itemIndex];

        int iSign = -1;
        bool bKpFlag = false;

        if (item.IsSplitItem)
          continue;

        if (!item.IsVoid && !order.IsVoid)
        {
          if (item.IsPreviousPass) // for non void items, we want to skip it if it's being passed as we aren't really sending 'em .... yet.
            continue;
        }
        else
        {
          // we only consider sending void items (partial voids) or entire table voids (full voids)
          // to the KP
          bKpFlag = item.IsVoid ? 
            ConfigurationProvider.GetVoidReasons(TerminalAttributes).First(v => v.Id == item.VoidId).IsSendToKitchenPrinter : // does this void item send to kitchen printer
          order.IsVoid ? ConfigurationProvider.GetVoidReasons(TerminalAttributes).First(v => v.Id == order.VoidId).IsSendToKitchenPrinter :
            false;

          // a full table void only affects items that were already passed
          if (!item.IsVoid && !item.IsPreviousPass)
            continue;

          if (!bKpFlag)
            continue;

          // With no order void, an unprinted void item is not counted back, because it never
          // reached the kitchen.
          if (order.VoidId == 0 && item.KitchenPrintState != KitchenPrintState.AlreadyFired) // not printed, don't process ICD for voids (ie. just uncount)
            continue;

          if (order.VoidId > 0 && item.IsVoid && item.KitchenPrintState != KitchenPrintState.AlreadyFired)
            continue;

          // Voids returned to stock: quantity 2 gives +2, while a sent item of 2 gives -2.
          iSign = 1;
        }

        // even if the item was already printed we still need to "do something with it"
        adjustments.Add(new IcdItemAdjustment(galleyId, groupId, item.Id, 0, iSign * item.Quantity, isGalleyMode));

        // With galley modifiers on, the item's adjustment is repeated with its first modifier.
        if (isTermOptGalleyModifiers && item.Modifiers.Count > 0)
        {
          var itemAdjustment = adjustments[adjustments.Count - 1];
          adjustments.Add(new IcdItemAdjustment(galleyId, groupId, itemAdjustment.ItemId,
            item.Modifiers[0].Id, itemAdjustment.Quantity, isGalleyMode));
        }
      }

      if (adjustments.Count > 0)
      {
        var ret = await ItemCountdownProvider.AdjustQuantityOnHandAsync(galleyId, groupId, adjustments, isGalleyMode);
        // Only groups that came back with items are checked for the cut-off.
        if (ret.Items.Count > 0)
        {
          await IterateItemsAnd86Async(order.ProfitCenterId, ret);
        }
      }
    }

    /// <summary>
    /// Sends the tendered items as after-tender adjustments; an item that is not voided is skipped whenever the
    /// order has any pass, since those items were already counted when they were passed.
    /// </summary>
    public async Task ProcessQuantityAfterTenderAdjustments(Order order, int groupId, int galleyId = 1, bool isGalleyMode = false)
    {
      if (!ConfigurationProvider.GetTerminalOption(TerminalAttributes, TerminalOptionValue.TO_290_IcdEnabled))
        return;

      if (order.IsClosedRefund)
        return;

      if (order.IsRefund)
        return;

      if (order.AssociatedOrderNumber > 0 && order.IsSplitCheck)
      {
      }

      var adjustments = new List<IcdItemAdjustment>();

      foreach (var item in order.Items)
      {
        if (item.IsSplitItem)
          continue;

        int iSign = -1;
        bool bKpFlag = false;

        if (!item.IsVoid && !order.IsVoid)
        {
          if (order.PassCount > 0)
            continue;
        }
        else
        {
          // we only consider sending void items (partial voids) or entire table voids (full voids)
          // to the KP
          bKpFlag = item.IsVoid ?
            ConfigurationProvider.GetVoidReasons(TerminalAttributes).First(v => v.Id == item.VoidId).IsSendToKitchenPrinter : // does this void item send to kitchen printer
              order.VoidId > 0 ? ConfigurationProvider.GetVoidReasons(TerminalAttributes).First(v => v.Id == order.VoidId).IsSendToKitchenPrinter :
                false;

          // a full table void of an order that was already passed is skipped
          if (!item.IsVoid && order.VoidId > 0 && order.PassCount > 0)
            continue;

          if (!bKpFlag)
            continue;

          if (order.VoidId == 0 && item.KitchenPrintState != KitchenPrintState.AlreadyFired) // not printed, don't process ICD for voids (ie. just uncount)
            continue;

          if (order.VoidId > 0 && item.IsVoid && item.KitchenPrintState != KitchenPrintState.AlreadyFired)
            continue;

          iSign = 1;
        }

        adjustments.Add(new IcdItemAdjustment(galleyId, groupId, item.Id, 0,
          iSign * item.Quantity, isGalleyMode));
      }

      if (adjustments.Count > 0)
      {
        var ret = await ItemCountdownProvider.AdjustQuantityAfterTenderAsync(galleyId, groupId, adjustments, isGalleyMode);
        await IterateItemsAnd86Async(order.ProfitCenterId, ret);
      }
    }
  }
}
