/*
 * Turns fixed-size boxcar records read from an order byte array into Order domain objects: items
 * with their modifiers, special instructions, discounts and taxes, plus revenue lines,
 * pre-authorizations and tender payments. ExtractOrderItemBoxcars starts at an ORDERITEM1 boxcar
 * and steps forward one Boxcar.Size at a time while the following boxcars belong to that item. It
 * moves the shared ref cursor so the caller resumes after the last boxcar consumed. Discount
 * boxcars pass the cursor to ExtractOrderDiscountBoxcar, which may consume up to three trailing
 * boxcars. The tender helpers link records by position: ORDERTENDER2 looks up payments already
 * added to order.Payments, and ORDERAUTH reuses entries already in order.PreAuthorizations, so
 * those must be extracted first.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    public partial class OrderBoxcarSerializer : ITransactionSerializer<Order>
    {
        /// <summary>
        /// Extract the order item boxcars such as (ORDERITEM1 ... ORDERITEM5, etc.)
        /// </summary>
        /// <param name="orderlist">byte array of the underlying order</param>
        /// <param name="orderItemIndex">position of cursor in underlying order</param>
        /// <param name="order">order to set pointer to order item</param>
        private void ExtractOrderItemBoxcars(byte[] orderlist, ref int orderItemIndex, Order order, OrderPackage package)
        {
            // The cursor sits on the item's ORDERITEM1 boxcar on entry, so it is read without
            // advancing. UnsafeAddrOfPinnedArrayElement does not pin anything itself, so orderlist
            // must stay pinned for as long as p is used.
            IntPtr p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
            ORDERITEM1 pORDERITEM1 = new ORDERITEM1(p);
            // Every item built here is marked IsPreviousPass. Quantity, original quantity, price
            // level and void id are cast to int, while prices and discount amounts are copied
            // without a cast.
            OrderItem item = new OrderItem
            {
                Id = pORDERITEM1.item_id,
                Quantity = (int)pORDERITEM1.qty,
                QuanityPreSplitItems = (int)pORDERITEM1.org_qty,
                Price = pORDERITEM1.price,
                PriceLevel = (int)pORDERITEM1.price_level,
                PriceNet = pORDERITEM1.price_net,
                DiscountAmount = pORDERITEM1.disc_amt,
                DiscountAmountNet = pORDERITEM1.disc_amt_net,
                VoidId = (int)pORDERITEM1.void_id,
                IsReturn = pORDERITEM1.RefundFlag,
                IsSplitItem = pORDERITEM1.SplitItemFlag,
                IsTaxIncluded = pORDERITEM1.TaxIncludedFlag,
                IsWeightedItem = pORDERITEM1.SoldByWeightFlag,
                KitchenPrintState = pORDERITEM1.KitchenPrintState,
                IsTaxRemoved = pORDERITEM1.TaxRemovedFlag,
                IsPreviousPass = true,
            };
            // These hold the last ORDERITEM2 to ORDERITEM5 boxcars seen for the item. Their fields
            // are applied only after the loop, so these boxcars may appear anywhere among the
            // sub-boxcars, and a repeated one replaces the earlier one.
            ORDERITEM2 pORDERITEM2 = null;
            ORDERITEM3 pORDERITEM3 = null;
            ORDERITEM4 pORDERITEM4 = null;
            ORDERITEM5 pORDERITEM5 = null;
            bool SubBoxcarFound = true;
            // Decides where a wide special instruction attaches. It starts as ORDER_ITEM2, so
            // instructions go to the item until an ORDER_MOD2 appears; after that they go to that
            // modifier until another ORDER_ITEM2 switches them back.
            BoxcarType lastModifierRelatedBoxcarType = BoxcarType.ORDER_ITEM2;
            // Assigned whenever lastModifierRelatedBoxcarType becomes ORDER_MOD2, so it is never
            // null when that branch uses it.
            OrderItemModifier lastItemModifier = null;
            OrderSpecialInstruction pORDERSI_Current = null;

            // now look for sub-item boxcars i.e. ORDER_ITEM2, OL_CCAAUX, ORDER_ITEM3, etc.
            while (SubBoxcarFound && (orderItemIndex < orderlist.Length))
            {
                // The type returned describes the boxcar after the cursor. Each case adds
                // Boxcar.Size to move onto that boxcar before reading it, so on exit the cursor
                // marks the last boxcar this item consumed. The loop also stops at the end of the
                // array.
                BoxcarType nextBoxcarType = Boxcar.GetNextBoxcarType(orderlist, orderItemIndex);
                switch (nextBoxcarType)
                {
                    case BoxcarType.ORDER_ITEM2:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        pORDERITEM2 = new ORDERITEM2(p);
                        // Sends later wide special instructions back to the item itself.
                        lastModifierRelatedBoxcarType = nextBoxcarType;
                        break;

                    case BoxcarType.OL_CCAAUX:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        // Discount slots equal to the default DiscountItem are skipped. The
                        // employee comes from an ORDERITEM2 only if one was read earlier in this
                        // loop, otherwise 0. A later ORDER_DISCOUNT with the same id can still
                        // overwrite it.
                        ORDERITEMDISCS pORDERITEMDISCS = new ORDERITEMDISCS(p);
                        foreach (DiscountItem discountItem in pORDERITEMDISCS.disc_info)
                        {
                            if (!discountItem.Equals(default(DiscountItem)))
                            {
                                item.ItemLevelDiscountAmounts.Add(
                                    new ItemDiscountData
                                    {
                                        DiscountId = discountItem.Id,
                                        Amount = discountItem.Amount,
                                        EmployeeId = (pORDERITEM2 == null) ? 0 : pORDERITEM2.emp_id,
                                    }
                                );
                            }
                        }

                        break;
                    case BoxcarType.ORDER_ITEM3:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        pORDERITEM3 = new ORDERITEM3(p);
                        break;

                    case BoxcarType.ORDER_ITEM4:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        pORDERITEM4 = new ORDERITEM4(p);
                        break;

                    case BoxcarType.ORDER_ITEM5:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        pORDERITEM5 = new ORDERITEM5(p);
                        break;

                    case BoxcarType.ORDER_SKU:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        ORDERSKU pORDERSKU = new ORDERSKU(p);
                        // An ORDER_SKU that directly follows an ORDER_DISCOUNT never reaches this
                        // case: ExtractOrderDiscountBoxcar consumes it and puts the SKU on the
                        // discount.
                        item.SkuNumber = pORDERSKU.sku_num;
                        item.SkuQuantity = pORDERSKU.sku_qty;
                        break;

                    case BoxcarType.OL_WEIGHT:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        ORDERWEIGHT pORDERWEIGHT = new ORDERWEIGHT(p);
                        // Only the max-price flag comes from this boxcar; the item's weight is
                        // taken from ORDERITEM2 after the loop.
                        item.IsMaxItemPrice = pORDERWEIGHT.MaxPriceFlag;
                        break;

                    case BoxcarType.ORDER_MODIFIER:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        // Modifiers from this boxcar are tied to the current item's id. They are
                        // not tracked as lastItemModifier, so wide special instructions after them
                        // still go to the item or to the previous ORDER_MOD2 modifier.
                        ORDERMODIFIER pORDERMODIFIER = new ORDERMODIFIER(p);
                        item.Modifiers.Add(new OrderItemModifier
                        {
                            PmixItemId = item.Id,
                            Id = (int)pORDERMODIFIER.ModifierID,
                            Price = pORDERMODIFIER.Price,
                            PriceNet = pORDERMODIFIER.PriceNet,
                            Quantity = (int)pORDERMODIFIER.Qty,
                        });
                        break;

                    case BoxcarType.ORDER_MOD2:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        ORDERMOD2 pORDERMOD2 = new ORDERMOD2(p);
                        // A zero mi_id becomes a null PmixItemId. This modifier becomes the target
                        // of any wide special instructions that follow.
                        lastItemModifier = new OrderItemModifier
                        {
                            Id = pORDERMOD2.mod_id,
                            PmixItemId = (pORDERMOD2.mi_id == 0) ? null : (int?)pORDERMOD2.mi_id,
                            Price = pORDERMOD2.price,
                            PriceNet = pORDERMOD2.price_net,
                            Quantity = pORDERMOD2.qty,
                            DiscountAmount = pORDERMOD2.disc_amt,
                            DiscountAmountNet = pORDERMOD2.disc_amt_net,
                            VoidId = (int)pORDERMOD2.void_id,
                            KitchenPrintState = pORDERMOD2.kit_prt_flag,
                            ShowOnKitchenVideo = pORDERMOD2.ShowOnKitchenVideo,
                            IsConsumed = pORDERMOD2.ConsumedFlag,
                        };
                        item.Modifiers.Add(lastItemModifier);
                        lastModifierRelatedBoxcarType = nextBoxcarType;
                        break;

                    case BoxcarType.ORDER_SPECINST:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        // Plain special instructions always attach to the item, whatever modifier
                        // came before them.
                        ORDERSI pORDERSI = new ORDERSI(p);
                        item.SpecialInstructions.Add(new OrderSpecialInstruction
                        {
                            Id = pORDERSI.si_id,
                            VoidId = pORDERSI.void_id,
                            Text = pORDERSI.text
                        });
                        break;

                    case BoxcarType.ORDER_SPECINSTW:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        ORDERSIW pORDERSIW = new ORDERSIW(p);
                        // A wide special instruction may span several consecutive ORDER_SPECINSTW
                        // boxcars. Each continuation's text is appended to the first, while the
                        // id, void id and states come only from the first boxcar.
                        pORDERSI_Current = new OrderSpecialInstruction
                        {
                            Id = pORDERSIW.si_id,
                            VoidId = pORDERSIW.void_id,
                            Text = pORDERSIW.text,
                            IsItemName = pORDERSIW.IsItemName,
                            KitchenVideoState = pORDERSIW.KitchenVideoState,
                            KitchenPrintState = pORDERSIW.KitchenPrintState,
                        };

                        // Continuation stops once the boxcar just read no longer reports
                        // HasMoreText, or once the peek for another ORDER_SPECINSTW returns -1.
                        while (pORDERSIW.HasMoreText && (-1 != Boxcar.PeekNextBoxcarType(orderlist, orderItemIndex, BoxcarType.ORDER_SPECINSTW)))
                        {
                            orderItemIndex += Boxcar.Size;
                            p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                            pORDERSIW = new ORDERSIW(p);
                            pORDERSI_Current.Text += pORDERSIW.text;
                        }

                        // lastModifierRelatedBoxcarType is only ever assigned ORDER_ITEM2 or
                        // ORDER_MOD2, so one of these branches always runs.
                        switch (lastModifierRelatedBoxcarType)
                        {
                            case BoxcarType.ORDER_ITEM2:
                                item.SpecialInstructions.Add(pORDERSI_Current);
                                break;

                            case BoxcarType.ORDER_MOD2:
                                lastItemModifier.SpecialInstructions.Add(pORDERSI_Current);
                                break;
                        }

                        break;

                    case BoxcarType.ORDER_DISCOUNT:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        ORDERDISCOUNT pORDERDISCOUNT = new ORDERDISCOUNT(p);
                        // The helper advances the cursor past any ORDER_DISCOUNT1, ORDER_SKU and
                        // ORDER_DISCTEXT it consumes.
                        Discount discount = ExtractOrderDiscountBoxcar(pORDERDISCOUNT, orderlist, ref orderItemIndex);
                        // Only the first item-level discount amount with the same id takes this
                        // discount's employee. Such amounts exist only if an earlier OL_CCAAUX
                        // added them.
                        var itemDiscount = item.ItemLevelDiscountAmounts.FirstOrDefault(d => d.DiscountId == discount.Id);
                        if (itemDiscount != null) itemDiscount.EmployeeId = discount.EmployeeId;
                        // check_level_flag sends the discount to the whole order instead of the
                        // item, even though it is found among the item's boxcars.
                        if (pORDERDISCOUNT.check_level_flag) order.Discounts.Add(discount); else item.Discounts.Add(discount);
                        break;

                    // Reached only when an ORDER_DISCOUNT1 does not directly follow an
                    // ORDER_DISCOUNT, because the helper consumes the one that does.
                    case BoxcarType.ORDER_DISCOUNT1:
                        // this is handled during the parsing of ORDER_DISCOUNT
                        orderItemIndex += Boxcar.Size;
                        break;

                    // Skipped boxcars still count as part of the item, so they keep the loop
                    // running instead of ending it as the default case would.
                    case BoxcarType.ORDER_PRDATA_AND_OL_ITEMMODDISCS:
                        // skip this boxcar
                        orderItemIndex += Boxcar.Size;
                        break;

                    case BoxcarType.OL_ORIGACNT_AND_OL_MODDISCS:
                        // skip this boxcar
                        orderItemIndex += Boxcar.Size;
                        break;

                    case BoxcarType.OL_CCAAUX2:
                        // skip this boxcar
                        orderItemIndex += Boxcar.Size;
                        break;

                    case BoxcarType.ORDER_CHGRP:
                        // skip this boxcar
                        orderItemIndex += Boxcar.Size;
                        break;

                    case BoxcarType.OL_KITCHENFLAGS:
                        // skip this boxcar
                        orderItemIndex += Boxcar.Size;
                        break;

                    case BoxcarType.OL_CHGRP2:
                        // skip this boxcar
                        orderItemIndex += Boxcar.Size;
                        break;

                    case BoxcarType.ORDERENTITYTAX:
                        orderItemIndex += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                        ORDERENTITYTAX pORDERENTITYTAX = new ORDERENTITYTAX(p);
                        // Tax slots are read in order, and reading stops at the first slot whose
                        // id is not positive, so any later slots are ignored. Amounts are
                        // converted from integer pennies using the order's CurrencyDivisor and
                        // stored as double.
                        for (int i = 0; i < pORDERENTITYTAX.taxInfo.Length; i++)
                        {
                            if (pORDERENTITYTAX.taxInfo[i].iTaxId > 0)
                            {
                                item.Taxes.Add(new EntityTaxData
                                {
                                    TaxId = (int)pORDERENTITYTAX.taxInfo[i].iTaxId,
                                    TaxAmount = (double)MoneyTools.PenniesToDecimal(pORDERENTITYTAX.taxInfo[i].TaxAmt, order.CurrencyDivisor),
                                    ReceivedAmount = (double)MoneyTools.PenniesToDecimal(pORDERENTITYTAX.taxInfo[i].ReceivedAmt, order.CurrencyDivisor)
                                });
                            }
                            else
                                break;
                        }
                        break;

                    // Any type not listed ends the item without moving the cursor, so the caller
                    // sees that boxcar next.
                    default:                                    // any other boxcar means no more sub-item boxcars
                        SubBoxcarFound = false;
                        break;
                }
            }

            // ORDERITEM2 fields are applied after all sub-boxcars, so its position among them does
            // not matter here.
            if (pORDERITEM2 != null)
            {
                item.EmployeeId = pORDERITEM2.emp_id;
                item.MealPeriodId = (int)pORDERITEM2.meal_period;
                item.CheckTypeId = (int)pORDERITEM2.check_type;
                item.ProfitCenterId = pORDERITEM2.profit_center;
                item.SeatId = (int)pORDERITEM2.seat_id;
                item.CourseId = (int)pORDERITEM2.course_id;
                item.RevenueCategoryId = pORDERITEM2.RevCat_ID;
                item.ProductClassId = pORDERITEM2.ProductClass_ID;
                item.WeightNoDecimals = pORDERITEM2.item_weight;
                item.HideOnReceipt = pORDERITEM2.HideItemOnReceipt;
                item.IsPromptForPrice = pORDERITEM2.IsPromptForPrice;
                item.IsRestricted = pORDERITEM2.IsRestricted;
                item.IsKitchenPrint = pORDERITEM2.IsKitchenPrint;
                item.IsGratuityIncluded = pORDERITEM2.HasInclusiveGratuityApplied;
                item.IsPriceOverridden = pORDERITEM2.IsPriceOverridden;
                item.IsConsumed = pORDERITEM2.ConsumedFlag;
                // For weighed items the stored price is turned into a price per 1000 weight units.
                // For example, price 500 with WeightNoDecimals 250 gives a divisor of 0.25, so
                // Price becomes 2000. Halves round away from zero, and a zero weight leaves the
                // price unchanged.
                if ((item.IsWeightedItem) && (item.WeightNoDecimals != 0)) item.Price = (int)Math.Round((decimal)pORDERITEM1.price / ((decimal)item.WeightNoDecimals / 1000m), MidpointRounding.AwayFromZero);
            }
            if (pORDERITEM3 != null)
            {
                item.Description = pORDERITEM3.Description;
            }
            if (pORDERITEM4 != null)
            {
                item.CostAmount = pORDERITEM4.CostAmount;
                // Only items whose ORDERITEM4 has a positive PackageId get a selection group. When
                // a package was passed in, they also add their PriceNet to its total and point
                // back to it.
                if (pORDERITEM4.PackageId > 0)
                {
                    item.SelectionGroupId = pORDERITEM4.SelectGroupId;
                    if (package != null)
                    {
                        package.Total += item.PriceNet;
                        item.Package = package;
                    }
                }
            }
            if (pORDERITEM5 != null)
            {
                item.OverrideEmployeeId = pORDERITEM5.OverrideManagerId;
                item.RoundId = pORDERITEM5.RoundId;
                // The initial open-item price is cast to long.
                item.ManualEnteredPrice = (long)pORDERITEM5.OpenItemInitialPrice;
                item.AutoSendToKitchen = pORDERITEM5.AutoSendToKitchen;
                item.IsSendToInventoryInterface = pORDERITEM5.IsSendToInvetoryInterface;
                item.IsSplitAllItems = pORDERITEM5.IsSplitAllItems;
                item.ItemLockOutPeriod = pORDERITEM5.ItemLockOutPeriod;
                item.KitchenVideoState = pORDERITEM5.KitchenVideoState;
                item.NumberOfSplits = pORDERITEM5.NumberOfSplits;
                item.ReorderEmployeeId = pORDERITEM5.ReorderEmployeeId;
                item.QuantityCategoryId = pORDERITEM5.iQuantityCategoryId;
                item.ActualItemPrice = pORDERITEM5.iactualItemPrice;
                item.PromotionId = pORDERITEM5.PromotionId;
            }
            // The item is appended even when no sub-boxcars followed its ORDERITEM1.
            order.Items.Add(item); // add order item obj into order obj
        }

        /// <summary>
        /// Builds one Revenue from an ORDERREV record and appends it to order.Revenues.
        /// IsIRSAllocable is true only when irs_non_allocable_flag is 0.
        /// </summary>
        private static void ExtractOrderRevenueBoxcars(ORDERREV orderrev, Order order)
        {
            Revenue revenue = new Revenue
            {
                Id = (int)orderrev.rc_id,

                // handle incorrectly determined rev group id
                RevenueGroup = (RevenueGroupType)(int)orderrev.rev_group_id,
                DiscountAmountRegular = orderrev.disc_amt_reg,
                DiscountAmountTaxIncluded = orderrev.disc_amt_ti,
                IsIRSAllocable = (orderrev.irs_non_allocable_flag == 0),
                RevenueAmountRegular = orderrev.sales_amt_reg,
                RevenueAmountTaxIncluded = orderrev.sales_amt_ti,
                RevenueTaxAmountRegular = orderrev.tax_amt_reg,
                RevenueTaxAmountTaxIncluded = orderrev.tax_amt_ti,
                NetNonTaxedRevenueAmount = orderrev.nontax_net_sales,
                IsRestricted = orderrev.IsRestricted
            };

            // The largest defined RevenueGroupType is found by scanning the enum values on every
            // call.
            RevenueGroupType MaxValue = Enum.GetValues(typeof(RevenueGroupType)).Cast<RevenueGroupType>().Max();

            // This overwrites the RevenueGroup set in the initializer. A rev_group_id above the
            // largest defined value becomes 0, while any other value, including an undefined one
            // below the maximum, is cast as it is.
            if (orderrev.rev_group_id > (int)MaxValue)
                revenue.RevenueGroup = (RevenueGroupType)0;
            else
                revenue.RevenueGroup = (RevenueGroupType)(int)orderrev.rev_group_id;

            order.Revenues.Add(revenue);
        }

        /// <summary>
        /// Builds a Discount from an ORDERDISCOUNT, then consumes optional trailing boxcars, which
        /// must come in the order ORDER_DISCOUNT1, ORDER_SKU, ORDER_DISCTEXT. An absent one is
        /// simply passed over, but one out of that order is left for the caller. The cursor is
        /// moved onto each boxcar consumed.
        /// </summary>
        private Discount ExtractOrderDiscountBoxcar(ORDERDISCOUNT orderdisc, byte[] orderlist, ref int orderItemIndex)
        {
            // When HasIdGreaterThan255 is set, the short dc_id field is not used and the id starts
            // at 0, to be replaced from ORDER_DISCOUNT1.
            Discount discount = new Discount
            {
                Id = (!orderdisc.HasIdGreaterThan255) ? orderdisc.dc_id : 0,
                EmployeeId = orderdisc.emp_id,
                IsHardCheck = orderdisc.hard_check_flag,
                IsTaxGross = orderdisc.tax_gross_flag,
                OpenAmount = orderdisc.open_disc_value,
                TotalAmount = orderdisc.amt_total,
                TotalItems = (int)orderdisc.total_items,
                TotalTaxIncludedAmount = orderdisc.amt_ti_total
            };

            if (Boxcar.GetNextBoxcarType(orderlist, orderItemIndex) == BoxcarType.ORDER_DISCOUNT1)
            {
                orderItemIndex += Boxcar.Size;
                IntPtr p2 = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                ORDERDISCOUNT1 pORDERDISCOUNT1 = new ORDERDISCOUNT1(p2);
                // An ORDER_DISCOUNT1 is consumed either way, but its id is used only when the flag
                // says the short id does not fit. If no ORDER_DISCOUNT1 follows, such a discount
                // keeps id 0.
                if (orderdisc.HasIdGreaterThan255)
                {
                    discount.Id = (int)pORDERDISCOUNT1.dc_id; // overwrite previous discount id
                }
            }

            if (Boxcar.GetNextBoxcarType(orderlist, orderItemIndex) == BoxcarType.ORDER_SKU)
            {
                orderItemIndex += Boxcar.Size;
                IntPtr p2 = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                ORDERSKU pORDERSKU = new ORDERSKU(p2);
                discount.SKU = pORDERSKU.sku_num;
            }

            if (Boxcar.GetNextBoxcarType(orderlist, orderItemIndex) == BoxcarType.ORDER_DISCTEXT)
            {
                orderItemIndex += Boxcar.Size;
                IntPtr p2 = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, orderItemIndex);
                ORDERDISCTEXT pORDERDISCTEXT = new ORDERDISCTEXT(p2);
                discount.ExtraData = pORDERDISCTEXT.extra_text;
            }

            return discount;
        }

        /// <summary>
        /// With no pre-authorization, the payment is taken by position from order.Payments.
        /// Otherwise index is ignored and the pre-authorization's own payment is returned, after
        /// the pre-authorization's VerificationCodeId is copied onto it so the two match.
        /// </summary>
        private Payment FindPaymentFromProperOrderPaymentCollection(int index, Order order, PaymentPreAuthorization preAuth)
        {
            if (preAuth == null) return order.Payments.FindAtIndex(index);

            preAuth.Payment.VerificationCodeId = preAuth.VerificationCodeId;
            return preAuth.Payment;
        }

        /// <summary>
        /// Finds or creates the pre-authorization an ORDERAUTH record refers to. An existing entry
        /// is returned as it is, without taking any values from this record.
        /// </summary>
        private static PaymentPreAuthorization ExtractTenderPreauthBoxcar(ORDERAUTH orderauth, Order order)
        {
            // tender_index is one-based, and values above 100 are reduced by 100, so 103 and 3
            // both look up position 2.
            if (orderauth.tender_index > 100) orderauth.tender_index -= 100;
            PaymentPreAuthorization preAuth = order.PreAuthorizations.FindAtIndex(orderauth.tender_index - 1);

            // When FindAtIndex gives null for that position, a new pre-authorization with its own
            // Payment is built from this record and appended to order.PreAuthorizations.
            if (preAuth == null)
            {
                preAuth = new PaymentPreAuthorization
                {
                    Payment = new Payment
                    {
                        Id = (int)orderauth.tender_id,
                        VerificationCodeId = orderauth.tender_verify_code,
                        IsHostCapture = orderauth.hostCapture_flag
                    },
                    CurrentAuthAmount = orderauth.amt_current_auth,
                    IsChargingPatternAuthOnly = orderauth.auth_only_flag,
                    IsEmvChipAndPin = orderauth.emv_flag,
                    IsEmvMobile = orderauth.emv_mobile_flag,
                    IsHostCapture = orderauth.hostCapture_flag,
                    IsPmsFidelio = orderauth.pms_fidelio_flag,
                    IsRestrictedAutoAdjustAmount = orderauth.amt_auto_adjusted,
                    IsVoid = orderauth.void_flag,
                    LastAuthAmount = orderauth.last_amt_authed,
                    MaximumAuthAmount = orderauth.amt_max_auth,
                    SeatNumber = orderauth.split_check_id,
                    TipAmount = orderauth.tip_amt,
                    TpgAuthAmount = orderauth.amt_tpg_auth,
                    Type = (PaymentAccountType)(int)orderauth.account_type,
                    Class = (TenderClass)(int)orderauth.tender_class_id,
                    VerificationCodeId = orderauth.tender_verify_code,
                };
                order.PreAuthorizations.Add(preAuth);
            }

            return preAuth;
        }

        /// <summary>
        /// Extract tender information from ORDERTENDER boxcar into the order object
        /// </summary>
        private static void ExtractOrderTenderBoxcar(ORDERTENDER ordertender, Order order)
        {
            // Each ORDERTENDER appends a new Payment to order.Payments. Its position in that list
            // is what ORDERTENDER2's pay_index and the lookup without a pre-authorization refer
            // to. PMS post flags are read for systems 1 through 8, and IsIRSAllocable is the
            // negation of the non-allocable flag.
            Payment payment = new Payment
            {
                TenderId = (int)ordertender.tc_id,
                VerificationCodeId = ordertender.auth_verify_code,
                VerifyStatus = (int)ordertender.auth_verify_status,
                PaymentAmount = ordertender.amt,
                TipAmount = ordertender.tip,
                BreakageAmount = ordertender.breakage,
                ChangeAmount = ordertender.change,
                ChangeId = (int)ordertender.tc_id_change,
                CurrencyAmount = ordertender.curr_amt,
                CurrencyExchangeFactor = ordertender.curr_exchange_factor,
                CurrencyExchangeScale = (int)ordertender.curr_exchange_scale,
                CurrencyDecimalPrecision = (int)ordertender.curr_dec_places,
                IsHostCapture = ordertender.Host_capture_flag,
                IsSplitTaxRemoved = ordertender.Split_tax_removed_flag,
                IsPostToPms = ordertender.Post_pms_flag,
                IsIRSAllocable = !ordertender.Irs_non_allocable_flag,
                IsAutoRemoveTax = ordertender.auto_remove_tax_flag,
                IsCompTender = ordertender.IsComp_flag,
                IsCreditTender = ordertender.IsCreditableTender_flag,
                PmsPostSystem1 = ordertender.PostPMSSystem(1),
                PmsPostSystem2 = ordertender.PostPMSSystem(2),
                PmsPostSystem3 = ordertender.PostPMSSystem(3),
                PmsPostSystem4 = ordertender.PostPMSSystem(4),
                PmsPostSystem5 = ordertender.PostPMSSystem(5),
                PmsPostSystem6 = ordertender.PostPMSSystem(6),
                PmsPostSystem7 = ordertender.PostPMSSystem(7),
                PmsPostSystem8 = ordertender.PostPMSSystem(8),
                PmsSiteId = (int)ordertender.tn_post_site_id,
            };
            order.Payments.Add(payment);
        }

        /// <summary>
        /// NOTE: Boxcar 2's assume the last Boxcar 1 to be used.  So we really just need to use the
        /// already built list with the new information
        /// </summary>
        private static void ExtractOrderTenderBoxcar(ORDERTENDER2 ordertender2, Order order)
        {
            // pay_index is used as the position directly, without the one-based adjustment applied
            // to pre-authorization indexes. When no payment is found there, the record is ignored.
            Payment payment = order.Payments.FindAtIndex((int)ordertender2.pay_index);

            if (payment == null) return;

            payment.SourceProperty = ordertender2.src_property;
            payment.DestinationProperty = ordertender2.dest_property;
            payment.AdapterId = (int)ordertender2.tender_adapter_id;
            payment.IsSmSettle = ordertender2.SM_settle_flag;
            payment.IsCardPresent = ordertender2.card_present_flag;
            payment.IsRestricted = ordertender2.restricted_flag;
            payment.SurchargeAmount = ordertender2.surcharge_amt;

            // ar_ti_flag values 1, 2 and 3 each set one flag; any other value sets none, and none
            // of these flags is ever cleared here.
            switch (ordertender2.ar_ti_flag)
            {
                case 1:
                    payment.IsAccountsReceivable = true;
                    break;
                case 2:
                    payment.IsTaxInvoice = true;
                    break;
                case 3:
                    payment.IsOrderReceipt = true;
                    break;
            }
        }
    }
}
