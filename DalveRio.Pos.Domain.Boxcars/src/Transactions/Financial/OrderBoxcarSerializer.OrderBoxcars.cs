/*
 * Appends an order's boxcars to a caller-supplied MemoryStream. The boxcars are fixed-shape
 * records, each copied in through its own CopyToMemoryStream call. Each private static helper
 * covers one part of the order: guest and tag data, open and close times, VAT breakdowns, servers
 * and team, taxes, items with their packages, discounts and modifiers, check-level discounts,
 * table, revenues, and gratuities. The only state the helpers share is the stream itself, so the
 * boxcar sequence inside each group is exactly the statement order here. Taxes for items and
 * gratuities are written per entity through CreateEntityTaxBoxcars only when the order is not in
 * VAT mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DalveRio.Pos.Terminal;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    #region Class Declaration
    public partial class OrderBoxcarSerializer : ITransactionSerializer<Order>
    #endregion
    {
        #region Boxcar Generation Functions

        /// <summary>
        /// Writes the order tag and guest identity boxcars. Nothing tag-related is emitted when
        /// TagData is null or empty, and nothing guest-related is emitted when GuestInfo is null.
        /// </summary>
        private static void CreateGuestInfoBoxcars(Order order, MemoryStream boxcarStream)
        {
            if (!String.IsNullOrEmpty(order.TagData))
            {
                // The same ORDERTAG instance is copied once here with the raw tag data and may be
                // changed and copied again below, so the stream can hold two tag boxcars in a row.
                ORDERTAG orderTag = new ORDERTAG { tag_data = order.TagData };
                orderTag.CopyToMemoryStream(boxcarStream);

                // An order that is still open with no payments takes its account number from the
                // pre-authorizations. A closed order, or one that already has payments, falls
                // through to the else branch.
                if (order.Status != OrderStatus.Closed && order.Payments.Count == 0)
                {
                    // FindLast picks the most recent pre-authorization whose payment has an
                    // account number; earlier ones are ignored even if they also have one.
                    PaymentPreAuthorization tenderWithCacheableValidationData = order.PreAuthorizations.FindLast(a =>
                        !String.IsNullOrEmpty(a.Payment.AccountNumber));

                    if (tenderWithCacheableValidationData != null)
                    {
                        orderTag.tag_data = tenderWithCacheableValidationData.Payment.AccountNumber;
                        // Only three tender classes set a tag_type value here. Any other payment
                        // type leaves tag_type at whatever the instance already held, while
                        // tag_data is still replaced by the account number.
                        switch (tenderWithCacheableValidationData.Payment.PaymentType)
                        {
                            case TenderClass.CheckingInfo:
                                {
                                    orderTag.tag_type = 1;
                                } break;
                            case TenderClass.WebStoreInfo:
                                {
                                    orderTag.tag_type = 3;
                                } break;
                            case TenderClass.CustomCard:
                                {
                                    orderTag.tag_type = 5;
                                } break;
                        }
                        orderTag.CopyToMemoryStream(boxcarStream);
                    }
                }
                else
                {
                    // This guard matters for a closed order with no payments: it reaches this
                    // branch but writes no second tag boxcar.
                    if (order.Payments.Count > 0)
                    {
                        // Mirrors the pre-authorization lookup above, but reads the account number
                        // and tender class directly from the last qualifying payment.
                        Payment tenderWithCacheableValidationData = order.Payments.FindLast(a =>
                            !String.IsNullOrEmpty(a.AccountNumber));

                        if (tenderWithCacheableValidationData != null)
                        {
                            orderTag.tag_data = tenderWithCacheableValidationData.AccountNumber;
                            switch (tenderWithCacheableValidationData.PaymentType)
                            {
                                case TenderClass.CheckingInfo:
                                    {
                                        orderTag.tag_type = 1;
                                    } break;
                                case TenderClass.WebStoreInfo:
                                    {
                                        orderTag.tag_type = 3;
                                    } break;
                                case TenderClass.CustomCard:
                                    {
                                        orderTag.tag_type = 5;
                                    } break;
                            }
                            orderTag.CopyToMemoryStream(boxcarStream);
                        }
                    }
                }
            }

            // The guest id boxcar is always written first, followed by the name pieces and then
            // the optional tier.
            if (order.GuestInfo != null)
            {
                ORDERGUESTID guestIdBoxcar = new ORDERGUESTID { guest_id = order.GuestInfo.Id };
                guestIdBoxcar.CopyToMemoryStream(boxcarStream);

                // A guest name can take several boxcars: one ORDERGUESTNAME is written for each
                // string StringTools.Split returns for a width of 30, in the order returned.
                foreach (string s in StringTools.Split(order.GuestInfo.Name, 30))
                {
                    ORDERGUESTNAME guestNameBoxcar = new ORDERGUESTNAME { guest_name = s };
                    guestNameBoxcar.CopyToMemoryStream(boxcarStream);
                }

                // The tier boxcar is skipped when the tier is null or empty, so readers cannot
                // count on it being present.
                if (!String.IsNullOrEmpty(order.GuestInfo.Tier))
                {
                    ORDERGUESTTIER guestTierBoxcar = new ORDERGUESTTIER { guest_tier = order.GuestInfo.Tier };
                    guestTierBoxcar.CopyToMemoryStream(boxcarStream);
                }

            }

        }

        /// <summary>
        /// Writes two ORDERTIME boxcars, start then end, copying each DateTime component by
        /// component. Both are always written regardless of order status, and sub-second precision
        /// is dropped.
        /// </summary>
        private static void CreateOrderTimeBoxcars(Order order, MemoryStream boxcarStream)
        {
            // Check Start DateTime
            ORDERTIME startTimeBoxcar = new ORDERTIME(BoxcarType.ORDERSTARTTIME)
            {
                Day = order.OpenDateTime.Day,
                Hour = order.OpenDateTime.Hour,
                Minute = order.OpenDateTime.Minute,
                Month = order.OpenDateTime.Month,
                Second = order.OpenDateTime.Second,
                Year = order.OpenDateTime.Year
            };
            startTimeBoxcar.CopyToMemoryStream(boxcarStream);

            // Check End DateTime
            ORDERTIME endTimeBoxcar = new ORDERTIME(BoxcarType.ORDERENDTIME)
            {
                Day = order.ClosedDateTime.Day,
                Hour = order.ClosedDateTime.Hour,
                Minute = order.ClosedDateTime.Minute,
                Month = order.ClosedDateTime.Month,
                Second = order.ClosedDateTime.Second,
                Year = order.ClosedDateTime.Year
            };
            endTimeBoxcar.CopyToMemoryStream(boxcarStream);
        }

        /// <summary>
        /// Writes the VAT breakdown in five fixed groups: per-item taxes, per-revenue-category
        /// taxes, gratuity taxes, service-charge taxes, and per-tax totals. An entity with an empty
        /// Taxes list contributes no boxcars.
        /// </summary>
        private static void CreateOrderVatBoxcars(Order order, MemoryStream boxcarStream)
        {
            // Item VAT
            foreach (OrderItem itemRecord in order.Items)
            {
                // One ORDERITEMVAT is written per (item, tax) pair. An item carrying two taxes
                // yields two boxcars that share the same iItemId.
                foreach (EntityTaxData entityTaxDataRecord in itemRecord.Taxes)
                {
                    var orderItemVatBoxcar = new ORDERITEMVAT
                    {
                        iItemId = itemRecord.Id,
                        dDiscAmt = entityTaxDataRecord.DiscountAmount,
                        dSalesAmt = entityTaxDataRecord.ReceivedAmount,
                        dTaxAmt = entityTaxDataRecord.TaxAmount,
                        iTaxId = entityTaxDataRecord.TaxId
                    };

                    orderItemVatBoxcar.CopyToMemoryStream(boxcarStream);
                }   
            }

            // Revenue VAT
            foreach (Revenue revenueRecord in order.Revenues)
            {
                // The revenue category id pairs with each tax id, and the revenue amount fills the
                // sales field.
                foreach (RevenueTaxData taxData in revenueRecord.Taxes)
                {
                    var orderRevVatBoxcar = new ORDERREVVAT
                    {
                        iRevCatId = revenueRecord.Id,
                        iTaxId = taxData.TaxId,
                        dDiscAmt = taxData.DiscountAmount,
                        dSalesAmt = taxData.RevenueAmount,
                        dTaxAmt = taxData.TaxAmount
                    };

                    orderRevVatBoxcar.CopyToMemoryStream(boxcarStream);
                }
            }
            // Gratuity VAT
            foreach (Gratuity gratuityRecord in order.Gratuities)
            {
                // Gratuities and service charges share the ORDERGRATVAT layout. IsServiceCharge is
                // the only field that tells them apart, so it is false here and true in the next
                // loop.
                foreach (EntityTaxData entityTaxDataRecord in gratuityRecord.Taxes)
                {
                    var orderGratVatBoxcar = new ORDERGRATVAT
                    {
                        iGratId = gratuityRecord.Id,
                        IsServiceCharge = false,
                        dGratAmt = entityTaxDataRecord.ReceivedAmount,
                        dTaxAmt = entityTaxDataRecord.TaxAmount,
                        iTaxId = entityTaxDataRecord.TaxId
                    };

                    orderGratVatBoxcar.CopyToMemoryStream(boxcarStream);
                }
            }
            // Svc Chg VAT
            foreach (Gratuity serviceChargesRecord in order.ServiceCharges)
            {
                foreach (EntityTaxData entityTaxDataRecord in serviceChargesRecord.Taxes)
                {
                    var orderGratVatBoxcar = new ORDERGRATVAT
                    {
                        iGratId = serviceChargesRecord.Id,
                        IsServiceCharge = true,
                        dGratAmt = entityTaxDataRecord.ReceivedAmount,
                        dTaxAmt = entityTaxDataRecord.TaxAmount,
                        iTaxId = entityTaxDataRecord.TaxId
                    };

                    orderGratVatBoxcar.CopyToMemoryStream(boxcarStream);
                }
            }

            // Tax VAT
            foreach (Tax taxRecord in order.Taxes)
            {
                // Unlike the loops above, this writes exactly one boxcar per order tax, carrying
                // the VAT totals that Tax exposes directly rather than a per-entity split.
                var boxcar = new ORDERTAXVAT
                {
                    iTaxId = (byte)taxRecord.Id,
                    dDiscAmt = taxRecord.VatDiscountAmount,
                    dGratAmt = taxRecord.VatGratuityAmount,
                    dTaxAmt = taxRecord.VatTaxAmount,
                    dSalesAmt = taxRecord.VatGrossRevenueAmount
                };

                boxcar.CopyToMemoryStream(boxcarStream);
            }
        }

        /// <summary>
        /// Writes one ORDERSERVER per server and, for team-served orders, one ORDERTEAM afterwards.
        /// </summary>
        private static void CreateServerBoxcars(Order order, MemoryStream boxcarStream)
        {
            // At least one server is a precondition. An empty Servers list aborts serialization
            // before anything from this helper reaches the stream, though boxcars written earlier
            // by other helpers stay in it.
            if (order.Servers.Count == 0)
            {
                throw new InvalidOperationException("Cannot serialize an order without servers.");
            }

            for (var i = 0; i < order.Servers.Count; i++)
            {
                Server server = order.Servers[i];
                // server_seq is the zero-based position in Servers, so the first server is written
                // with sequence 0 and the third with 2.
                var orderServerBoxcar = new ORDERSERVER
                                            {
                                                sales_amt = server.NetRevenueAmount,
                                                server_id = server.Id,
                                                server_name = server.Name,
                                                server_seq = (byte)i
                                            };
                orderServerBoxcar.CopyToMemoryStream(boxcarStream);
            }

            // team_seq is fixed at 1, whatever the number of servers.
            if (order.IsTeamServing)
            {
                // There is 1 team record per order that contains the team details
                var orderTeamBoxcar = new ORDERTEAM { team_id = order.TeamId, team_name = order.TeamName, team_seq = 1};
                orderTeamBoxcar.CopyToMemoryStream(boxcarStream);                                           
            }
        }

        /// <summary>
        /// For each tax, in list order, writes ORDERTAX, then ORDERTAX2, then an ORDERUNICODEDATA
        /// description, three boxcars per tax. In VAT mode the sales and service amounts and the
        /// bases are replaced by VAT figures converted to pennies.
        /// </summary>
        private static void CreateTaxBoxcars(Order order, MemoryStream boxcarStream)
        {
            // The divisor stays 0 outside VAT mode; it is only read inside the VAT branches below,
            // so the zero is never passed to ToPennies.
            var currencyDividor = 0;
            if (order.IsVatMode)
                currencyDividor = currencyDividor = MoneyTools.CurrencyDigitsToDivisor(order.EnterpriseDecimalDigits);

            for (var taxIndex = 0; taxIndex < order.Taxes.Count; taxIndex++)
            {
                Tax tax = order.Taxes[taxIndex];

                var boxcar = new ORDERTAX
                {
                    basis_amt_ti = tax.BasisAmountTaxIncluded,
                    compound_amt = tax.CompoundAmount,
                    disc_amt = tax.DiscountAmount,
                    grat_amt = tax.GratuityAmount,
                    sales_amt = tax.BasisAmount,
                    service_amt = tax.ServiceChargeAmount,
                    tax_amt = tax.TaxAmount,
                    tax_amt_ti = tax.TaxAmountTaxIncluded,
                    tax_id = (byte) tax.Id,
                };

                // In VAT mode the amounts set in the initializer are overwritten. sales_amt takes
                // the VAT gross revenue and service_amt the VAT gratuity amount, each converted
                // with the enterprise divisor and cast to int.
                if (order.IsVatMode)
                {
                    boxcar.sales_amt = (int)MoneyTools.ToPennies(tax.VatGrossRevenueAmount, currencyDividor);
                    boxcar.service_amt = (int) MoneyTools.ToPennies(tax.VatGratuityAmount, currencyDividor);
                }

                boxcar.CopyToMemoryStream(boxcarStream);

                var orderTaxBoxcar2 = new ORDERTAX2
                                          {
                                              tax_id = (byte) tax.Id,
                                              sales_basis = tax.ActualSalesBasisAmount,
                                              gratsvc_basis = tax.ActualGratuityServicesBasisAmount,
                                              Percent = tax.Percent,
                                              IsFixedAmount = tax.IsFixAmount
                                          };

                // The VAT bases are rebuilt from the order's collections rather than read from the
                // tax: revenues give the sales basis, and gratuities plus service charges are
                // summed into gratsvc_basis.
                if (order.IsVatMode)
                {
                    orderTaxBoxcar2.sales_basis = (int) MoneyTools.ToPennies(order.Revenues.VatRevenueBasisAmountByTaxId(tax.Id), currencyDividor);
                    orderTaxBoxcar2.gratsvc_basis = (int) MoneyTools.ToPennies(order.Gratuities.VatGratuityBasisAmountByTaxId(tax.Id), currencyDividor);
                    // The += adds the service-charge basis on top of the gratuity basis. For
                    // example, a gratuity basis of 1000 pennies and a service-charge basis of 250
                    // give a gratsvc_basis of 1250.
                    orderTaxBoxcar2.gratsvc_basis += (int)MoneyTools.ToPennies(order.ServiceCharges.VatGratuityBasisAmountByTaxId(tax.Id), currencyDividor);
                }

                orderTaxBoxcar2.CopyToMemoryStream(boxcarStream);

                // The description is keyed by taxIndex, the position in order.Taxes, not by
                // tax.Id. A reader matches it to the preceding ORDERTAX by position.
                var boxcarUnicodeData = new ORDERUNICODEDATA(UnicodeTextType.TaxDescription, (byte)taxIndex)
                                            {unicode_data = tax.Description};

                boxcarUnicodeData.CopyToMemoryStream(boxcarStream);
            }
        }

        /// <summary>
        /// Walks the items in order. When an item belongs to a package not yet seen in the current
        /// run, it first writes a package header and a synthetic item for that package. It then
        /// writes the item's own boxcars, its discount chunks, taxes, SKU, special instructions,
        /// modifiers and discounts.
        /// </summary>
        private static void CreateOrderItemBoxcars(Order order, MemoryStream boxcarStream)
        {
            // Tracks only the most recently written package. Items of one package need to be
            // adjacent to share a single header: a different package in between causes the header
            // to be written again. A non-package item in between leaves this reference unchanged,
            // so no new header is written.
            OrderPackage lastSerializedOrderPackage = null;
            foreach (OrderItem orderItem in order.Items)
            {
                // The comparison is by reference, so two distinct OrderPackage objects with equal
                // ids still each get a header.
                if (orderItem.IsInPackage && orderItem.Package != lastSerializedOrderPackage)
                {
                    lastSerializedOrderPackage = orderItem.Package;

                    // the order package header boxcar
                    var orderPackageBoxcar = new ORDERPACKAGE
                                                  {
                                                      Id = (short) orderItem.Package.Id,
                                                      CourseId = (byte) orderItem.CourseId,
                                                      OriginalQuantity = 0,
                                                      Quantity = (short) orderItem.Package.Quantity,
                                                      SeatId = (byte) orderItem.SeatId,
                                                      VoidId = (byte) orderItem.VoidId,
                                                      KitchenVideoState = lastSerializedOrderPackage.KitchenVideoState
                                                  };
                    orderPackageBoxcar.CopyToMemoryStream(boxcarStream);

                    // here are are fabricating a true order item for this package; the true amount/cost will be assigned to an order item further below 
                    var itemBoxcar1 = new ORDERITEM1
                                          {
                                              item_id = orderItem.Package.PmixItem.Id,
                                              qty = 1,
                                              price_level = (short) order.PriceLevelId,
                                              KitchenPrintState = KitchenPrintState.DoNotPrintOrCombo
                                          };

                    itemBoxcar1.CopyToMemoryStream(boxcarStream);

                    // The synthetic item takes the order's cashier, meal period, profit center and
                    // check type. Seat and course are fixed at 1, weight is 0, and it is hidden on
                    // the receipt, so it never prints as a line of its own.
                    var itemBoxcar2 = new ORDERITEM2
                                          {
                                              item_id = orderItem.Package.PmixItem.Id,
                                              emp_id = order.CashierId,
                                              ConsumedFlag = false,
                                              meal_period = (short) order.MealPeriodId,
                                              profit_center = order.ProfitCenterId,
                                              check_type = (short) order.CheckTypeId,
                                              seat_id = 1,
                                              course_id = 1,
                                              RevCat_ID = orderItem.RevenueCategoryId,
                                              ProductClass_ID = orderItem.ProductClassId,
                                              HideItemOnReceipt = true,
                                              item_weight = 0
                                          };

                    itemBoxcar2.CopyToMemoryStream(boxcarStream);

                    var itemBoxcar3 = new ORDERITEM3
                                          {
                                              Description = orderItem.Package.PmixItem.Description
                                          };

                    itemBoxcar3.CopyToMemoryStream(boxcarStream);


                    var itemBoxcar4 = new ORDERITEM4
                                          {
                                              Id = orderItem.Package.PmixItem.Id,
                                              PackageId = (short) orderItem.Package.Id
                                          };

                    itemBoxcar4.CopyToMemoryStream(boxcarStream);


                    // The package total is carried on the synthetic item's ORDERITEM5 as the
                    // actual item price. No discounts, taxes or modifiers are written for the
                    // synthetic item.
                    var itemBoxcar5 = new ORDERITEM5
                                          {
                                              Id = orderItem.Package.PmixItem.Id,
                                              KitchenVideoState =
                                                  KitchenPrintState.DoNotPrintOrCombo,
                                                  iactualItemPrice = orderItem.Package.Total
                                          };

                    itemBoxcar5.CopyToMemoryStream(boxcarStream);
                }

                // Weighted items are written with TotalPrice and TotalPriceNet rather than the
                // unit Price and PriceNet, so the price field already reflects the weight.
                var orderItemBoxcar1 = new ORDERITEM1
                                           {
                                               item_id = orderItem.Id,
                                               disc_amt = orderItem.DiscountAmount,
                                               disc_amt_net = orderItem.DiscountAmountNet,
                                               price = orderItem.IsWeightedItem ? orderItem.TotalPrice : orderItem.Price,
                                               price_level = (short) orderItem.PriceLevel,
                                               price_net =
                                                   orderItem.IsWeightedItem ? orderItem.TotalPriceNet : orderItem.PriceNet,
                                               qty = (byte)orderItem.Quantity,
								               org_qty = (short)orderItem.QuanityPreSplitItems,
								               void_id = (short)orderItem.VoidId,
                                               RefundFlag = orderItem.IsReturn,
                                               SoldByWeightFlag = orderItem.IsWeightedItem,
                                               SplitItemFlag = orderItem.IsSplitItem,
                                               TaxIncludedFlag = orderItem.IsTaxIncluded,
                                               KitchenPrintState = orderItem.KitchenPrintState,
                                               disc_index = (short)orderItem.DiscountId
                                           };

                orderItemBoxcar1.CopyToMemoryStream(boxcarStream);

                var orderItemBoxcar2 = new ORDERITEM2
                                           {
                                               item_id = orderItem.Id,
                                               ConsumedFlag = orderItem.IsConsumed,
                                               emp_id = orderItem.EmployeeId,
                                               meal_period = (short) orderItem.MealPeriodId,
                                               profit_center = orderItem.ProfitCenterId,
                                               check_type = (short) order.CheckTypeId,
                                               seat_id = (short) orderItem.SeatId,
                                               course_id = (short) orderItem.CourseId,
                                               RevCat_ID = orderItem.RevenueCategoryId,
                                               ProductClass_ID = orderItem.ProductClassId,                                               
                                               item_weight = orderItem.WeightNoDecimals,
                                               IsKitchenPrint = orderItem.IsKitchenPrint,
                                               HasInclusiveGratuityApplied = orderItem.IsGratuityIncluded,
                                               HideItemOnReceipt = orderItem.HideOnReceipt,
                                               IsPromptForPrice = orderItem.IsPromptForPrice,
                                               IsRestricted = orderItem.IsRestricted,
                                               IsPriceOverridden = orderItem.IsPriceOverridden
                                           };

                orderItemBoxcar2.CopyToMemoryStream(boxcarStream);

                var orderItemBoxcar3 = new ORDERITEM3
                                           {
                                               Description = orderItem.Description
                                           };
                orderItemBoxcar3.CopyToMemoryStream(boxcarStream);

                // Item-level discount amounts come first, followed by check-level amounts, and
                // both are packed into ORDERITEMDISCS boxcars holding five entries each.
                var discountList = orderItem.ItemLevelDiscountAmounts.Concat(orderItem.CheckLevelDiscountAmounts).ToList();
                if (discountList.Count > 0)
                {
                    var orderItemBoxcar6 = new ORDERITEMDISCS();

                    // offset is the index of the first discount in the current boxcar, so i -
                    // offset is the slot within it, from 0 to 4.
                    for (int i = 0, offset = 0; i < discountList.Count; i++)
                    {
                        var discount = discountList[i];

                        // At each multiple of five past zero, the full boxcar is flushed and a
                        // fresh one started. With seven discounts, slots 0 to 4 fill the first
                        // boxcar; at i = 5 it is written, offset becomes 5, and discounts 5 and 6
                        // go to slots 0 and 1 of the second.
                        if (i > 0 && i % 5 == 0)
                        {
                            offset += 5;
                            orderItemBoxcar6.CopyToMemoryStream(boxcarStream);
                            orderItemBoxcar6 = new ORDERITEMDISCS();
                        }

                        orderItemBoxcar6.disc_info[i - offset] = new DiscountItem { Id = discount.DiscountId, Amount = discount.Amount };
                    }

                    // Flushes the last, possibly partial boxcar. With exactly five discounts the
                    // flush at i = 5 never happens, so this single write covers them and no empty
                    // boxcar follows.
                    orderItemBoxcar6.CopyToMemoryStream(boxcarStream);
                }

                // Non-package items are written with PackageId 0. Package items use the same
                // package id that appears in the header above.
                var orderItemBoxcar4 = new ORDERITEM4
                                           {
                                               Id = orderItem.Id,
                                               PackageId = orderItem.IsInPackage ? (short) orderItem.Package.Id : (short) 0,
										       SelectGroupId = orderItem.SelectionGroupId,
                                               CostAmount = orderItem.CostAmount
                                           };

                orderItemBoxcar4.CopyToMemoryStream(boxcarStream);


                var orderItemBoxcar5 = new ORDERITEM5
                                           {
                                               Id = orderItem.Id,
                                               OpenItemInitialPrice = (int) orderItem.ManualEnteredPrice,
                                               OverrideManagerId = orderItem.OverrideEmployeeId,
                                               RoundId = orderItem.RoundId,
                                               AutoSendToKitchen = orderItem.AutoSendToKitchen,
                                               IsSendToInvetoryInterface = orderItem.IsSendToInventoryInterface,
                                               IsSplitAllItems = orderItem.IsSplitAllItems,
                                               ItemLockOutPeriod = orderItem.ItemLockOutPeriod,
                                               KitchenVideoState = orderItem.KitchenVideoState,
                                               NumberOfSplits = orderItem.NumberOfSplits,
                                               ReorderEmployeeId = orderItem.ReorderEmployeeId,
                                               PromotionId = orderItem.PromotionId,
                                               iQuantityCategoryId = orderItem.QuantityCategoryId,
                                               iactualItemPrice = orderItem.ActualItemPrice
                                           };

                orderItemBoxcar5.CopyToMemoryStream(boxcarStream);

                // Per-item taxes are written here only outside VAT mode. In VAT mode this item
                // writes no entity tax boxcars.
                if (!order.IsVatMode)
                    CreateEntityTaxBoxcars(orderItem.Taxes, order.CurrencyDivisor, boxcarStream);

                // The SKU boxcar is optional and, when present, sits between the item's tax
                // boxcars and its special instructions.
                if (!String.IsNullOrEmpty(orderItem.SkuNumber))
                {
                    var skuBoxcar = new ORDERSKU {sku_qty = orderItem.SkuQuantity, sku_num = orderItem.SkuNumber};
                    skuBoxcar.CopyToMemoryStream(boxcarStream);
                }

                // Each special instruction is handed to ORDERSIW.Assign along with the order and
                // the stream, in list order.
                orderItem.SpecialInstructions.ForEach(s => ORDERSIW.Assign(order, s, boxcarStream));

                // Modifiers come after the item's own instructions, and each modifier's
                // instructions follow that modifier.
                CreateOrderModifiersBoxcars(order, orderItem, boxcarStream);

                // Item-level discounts are written with false for the second constructor argument;
                // check-level discounts pass true.
                foreach (Discount discount in orderItem.Discounts)
                {
                    var discountBoxcar = new ORDERDISCOUNT(discount, false);
                    discountBoxcar.CopyToMemoryStream(boxcarStream);

                    // A discount whose id exceeds 255 gets an extra ORDERDISCOUNT1 right after its
                    // main boxcar. Readers should expect either one or two boxcars per discount
                    // before the optional SKU and text boxcars.
                    if (discountBoxcar.HasIdGreaterThan255)
                    {
                        var extraBoxcar = new ORDERDISCOUNT1(discount);
                        extraBoxcar.CopyToMemoryStream(boxcarStream);
                    }

                    if (!String.IsNullOrEmpty(discount.SKU))
                    {
                        var skuBoxcar = new ORDERSKU { sku_qty = 1, sku_num = discount.SKU};
                        skuBoxcar.CopyToMemoryStream(boxcarStream);
                    }

                    if (!string.IsNullOrEmpty(discount.ExtraData))
                    {
                        var discountTextBoxcar = new ORDERDISCTEXT() { extra_text = discount.ExtraData};
                        discountTextBoxcar.CopyToMemoryStream(boxcarStream);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one ORDERMOD2 per modifier of the given item, each followed by that modifier's
        /// special instructions.
        /// </summary>
        private static void CreateOrderModifiersBoxcars(Order order, OrderItem item, MemoryStream boxcarStream)
        {
            foreach (OrderItemModifier modifier in item.Modifiers)
            {
                // mi_id falls back to 0 when the modifier has no PmixItemId. kit_prt_flag is
                // copied from the parent item's KitchenPrintState rather than from the modifier.
                var orderModifierBoxcar = new ORDERMOD2
                                              {
                                                  mod_id = modifier.Id,
                                                  qty = (byte)modifier.Quantity,
                                                  price = modifier.TotalPrice,
                                                  price_net = modifier.PriceNet,
                                                  disc_amt = modifier.DiscountAmount,
                                                  disc_amt_net = modifier.DiscountAmountNet,
                                                  mi_id = modifier.PmixItemId.HasValue ? modifier.PmixItemId.Value : 0,
                                                  void_id = (byte)modifier.VoidId,
                                                  ConsumedFlag = modifier.IsConsumed,
                                                  kit_prt_flag = item.KitchenPrintState,
                                                  ShowOnKitchenVideo = modifier.ShowOnKitchenVideo
                                              };

                orderModifierBoxcar.CopyToMemoryStream(boxcarStream);

                // The instructions are written immediately after their own modifier boxcar,
                // keeping them attached to it in the sequence.
                modifier.SpecialInstructions.ForEach(s => ORDERSIW.Assign(order, s, boxcarStream));

            }
        }

        /// <summary>
        /// Check-level discounts follow the same boxcar pattern as item discounts: main boxcar, an
        /// ORDERDISCOUNT1 for ids above 255, then optional SKU and extra-text boxcars.
        /// </summary>
        private static void CreateOrderCheckLevelDiscountBoxcars(Order order, MemoryStream boxcarStream)
        {
            foreach (Discount discount in order.Discounts)
            {
                var discountBoxcar = new ORDERDISCOUNT(discount, true);
                discountBoxcar.CopyToMemoryStream(boxcarStream);

                // This path tests discount.Id directly, whereas the item path asks the boxcar
                // through HasIdGreaterThan255. An id of exactly 255 gets no extra boxcar here.
                if (discount.Id > 255)
                {
                    var extraBoxcar = new ORDERDISCOUNT1(discount);
                    extraBoxcar.CopyToMemoryStream(boxcarStream);
                }

                if (!String.IsNullOrEmpty(discount.SKU))
                {
                    var skuBoxcar = new ORDERSKU { sku_qty = 1, sku_num = discount.SKU};
                    skuBoxcar.CopyToMemoryStream(boxcarStream);
                }

                if (!string.IsNullOrEmpty(discount.ExtraData))
                {
                    var discountTextBoxcar = new ORDERDISCTEXT() { extra_text = discount.ExtraData};
                    discountTextBoxcar.CopyToMemoryStream(boxcarStream);
                }
            }
        }

        private static void CreateOrderTableBoxcars(Order order, MemoryStream boxcarStream)
        {
            // A null table becomes an empty string, so exactly one ORDERTABLE is written for every
            // order.
            var orderTableBoxcar = new ORDERTABLE { table_num = order.Table ?? String.Empty};

            orderTableBoxcar.CopyToMemoryStream(boxcarStream);
        }

        /// <summary>
        /// Writes one ORDERREV per revenue category, splitting regular and tax-included amounts
        /// into separate fields.
        /// </summary>
        private static void CreateOrderRevenueBoxcars(Order order, MemoryStream boxcarStream)
        {
            foreach(Revenue revenue in order.Revenues)
            {
                // irs_non_allocable_flag is the inverse of IsIRSAllocable: an allocable revenue
                // writes 0 and a non-allocable one writes 1.
                var orderRevenueBoxcar = new ORDERREV
                                             {
                                                 rc_id = (byte)revenue.Id,
                                                 disc_amt_reg = revenue.DiscountAmountRegular,
                                                 disc_amt_ti = revenue.DiscountAmountTaxIncluded,
                                                 irs_non_allocable_flag = (byte)(revenue.IsIRSAllocable ? 0 : 1),
                                                 sales_amt_reg = revenue.RevenueAmountRegular,
                                                 nontax_net_sales = revenue.NetNonTaxedRevenueAmount,
                                                 sales_amt_ti = revenue.RevenueAmountTaxIncluded,
                                                 tax_amt_reg = revenue.RevenueTaxAmountRegular,
                                                 tax_amt_ti = revenue.RevenueTaxAmountTaxIncluded,
                                                 rev_group_id = (byte)revenue.RevenueGroup,
                                                 IsRestricted = revenue.IsRestricted
                                             };

                orderRevenueBoxcar.CopyToMemoryStream(boxcarStream);
            }
        }

        /// <summary>
        /// Writes gratuities and service charges, each with its non-VAT taxes. Open gratuity and
        /// open service-charge amounts then replace the regular entries of their kind, and the
        /// tender gratuity and per-employee tip splits come last.
        /// </summary>
        private static void CreateOrderGratuityBoxcars(Order order, MemoryStream boxcarStream)
        {
            // An open gratuity counts only when it exists and its amount is nonzero. An open
            // gratuity with amount 0 leaves the regular gratuities in place.
            var orderHasAnOpenGratuity = order.OpenGratuity != null && order.OpenGratuityAmount != 0;
            var orderHasAnOpenServiceCharge = order.OpenServiceCharge != null && order.OpenServiceChargeAmount != 0;
            // Copying into a new list keeps order.Gratuities unchanged. All gratuities are
            // processed before any service charge.
            var gratuityList = new List<Gratuity>(order.Gratuities);

            gratuityList.AddRange(order.ServiceCharges);            

            foreach(Gratuity gratuity in gratuityList)
            {
                // While an open gratuity applies, every regular gratuity is skipped, since the
                // open one is written after the loop. The next check does the same for service
                // charges.
                if(orderHasAnOpenGratuity && !gratuity.IsServiceCharge)
                {
                    continue;
                }

                if(orderHasAnOpenServiceCharge && gratuity.IsServiceCharge)
                {
                    continue;
                }

                // Entries with a zero amount produce no boxcar and no tax boxcars.
                if(gratuity.Amount == 0)
                {
                    continue;
                }

                // Ids 101 and 102 use the ORDERGRATX layout, with grat_gross_amt set equal to
                // grat_amt. Every other id uses ORDERGRAT, which also carries the sales, other and
                // discount basis amounts.
                switch(gratuity.Id)
                {
                    case 101:
                    case 102:
                        // These boxcar types do not have the basis_sales, basis_other, or basis_discount fields.
                        var boxcar1 = new ORDERGRATX
                                          {
                                              grat_allocate_emp_id = gratuity.AllocatedEmployeeId,
                                              grat_allocate_type = (byte)gratuity.AllocateType,
                                              grat_amt = gratuity.Amount,
                                              grat_gross_amt = gratuity.Amount,
                                              grat_cat_id = (byte)gratuity.CategoryId,
                                              grat_id = (byte)gratuity.Id,
                                              IsPayable = gratuity.IsPayout,
                                              IsServiceCharge = gratuity.IsServiceCharge,
                                              Removed = gratuity.IsRemoved,
											  IsRestricted = gratuity.IsRestricted,
                                              IsIrsNonAllocable = gratuity.IsIrsNonAllocable
                                          };
                        boxcar1.CopyToMemoryStream(boxcarStream);
                    break;

                    default:

                        var boxcar2 = new ORDERGRAT
                                          {
                                              grat_allocate_emp_id = gratuity.AllocatedEmployeeId,
                                              grat_allocate_type = (byte)gratuity.AllocateType,
                                              grat_amt = gratuity.Amount,
                                              grat_basis_disc = gratuity.BasisDiscountAmount,
                                              grat_basis_other = gratuity.BasisOtherAmount,
                                              grat_basis_sales = gratuity.BasisRevenueAmount,
                                              grat_cat_id = (byte)gratuity.CategoryId,
                                              grat_id = (byte)gratuity.Id,
                                              IsPayable = gratuity.IsPayout,
                                              IsServiceCharge = gratuity.IsServiceCharge,
                                              Removed = gratuity.IsRemoved,
											  IsRestricted = gratuity.IsRestricted,
                                              IsIrsNonAllocable = gratuity.IsIrsNonAllocable
                                          };
                        boxcar2.CopyToMemoryStream(boxcarStream);
                    break;
                }
                // Gratuity taxes follow their own gratuity boxcar, and only outside VAT mode.
                if (!order.IsVatMode)
                  CreateEntityTaxBoxcars(gratuity.Taxes, order.CurrencyDivisor, boxcarStream);
            }

            // The open gratuity is written through the ORDERGRATX constructor with the order-level
            // amount, followed by its taxes outside VAT mode.
            if(orderHasAnOpenGratuity)
            {
                var openGratuityBoxcar = new ORDERGRATX(order.OpenGratuity, order.OpenGratuityAmount);
                openGratuityBoxcar.CopyToMemoryStream(boxcarStream);
                if (!order.IsVatMode)
                    CreateEntityTaxBoxcars(order.OpenGratuity.Taxes, order.CurrencyDivisor, boxcarStream);
            }

            if(orderHasAnOpenServiceCharge)
            {
                var openServiceChargeBoxcar = new ORDERGRATX(order.OpenServiceCharge, order.OpenServiceChargeAmount);
                openServiceChargeBoxcar.CopyToMemoryStream(boxcarStream);
                if (!order.IsVatMode)
                    CreateEntityTaxBoxcars(order.OpenServiceCharge.Taxes, order.CurrencyDivisor, boxcarStream);
            }
           
            // The tender gratuity gets a single ORDERGRAT built from the object itself, and no tax
            // boxcars are written for it.
            if(order.TenderGratuity != null)
            {
                var tenderGratuityBoxcar = new ORDERGRAT(order.TenderGratuity);
                tenderGratuityBoxcar.CopyToMemoryStream(boxcarStream);
            }

            // One ORDEREMPTIPGRAT is written per employee entry, carrying that employee's
            // gratuity, service-charge and tip amounts.
            foreach (EmployeeTipGratuity employeeTipGratuity in order.EmployeeTipGratuities)
            {
                var employeeTipBoxcar = new ORDEREMPTIPGRAT
                                            {
                                                iEmpId = employeeTipGratuity.EmployeeId,
                                                iGratAmt = employeeTipGratuity.GratuityAmount,
                                                iSvcChgAmt = employeeTipGratuity.ServiceChargeAmount,
                                                iTipAmt = employeeTipGratuity.TipAmount
                                            };
                employeeTipBoxcar.CopyToMemoryStream(boxcarStream);
            }
        }
        #endregion
    }
}
