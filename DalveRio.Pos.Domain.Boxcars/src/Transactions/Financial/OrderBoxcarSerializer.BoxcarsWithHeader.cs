namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using Terminal.Transactions;
    using Terminal.Transactions.Financial;
    using Utilities;
    using InfoCrypt = Common.Utilities.InfoCryptUtility.InfoCrypt;

    /// <summary>
    ///   Defines a serializer used to serialize and deserializer an Order to/from property
    ///   boxcar streams.
    /// </summary>
    public partial class OrderBoxcarSerializer : ITransactionSerializer<Order>
    {
        /// <summary>
        ///   Extracts package item information from the boxcar stream.
        /// </summary>
        /// <param name="orderlist"> The boxcar stream in which to extract data from. </param>
        /// <param name="i"> The boxcar index pointer, which will be incremented to point to the last </param>
        /// <returns> boxcar pointer in the stream delimiting the end of the package item boxcars. </returns>
        OrderItem ExtractPMixItemBoxcars(byte[] orderlist, ref int i)
        {
            // On entry i points at the PMix boxcar, so the first step moves past it. The reads
            // that follow assume the array is pinned, because raw addresses into it are handed to
            // the boxcar constructors.
            i += Boxcar.Size;

            // Skip past any order item boxcar that is recorded before the PMix boxcar.
            if (orderlist[i] == (byte) BoxcarType.ORDER_ITEM)
                i += Boxcar.Size;

            // The address is only valid while orderlist stays pinned; if the array could move, the
            // ORDERITEM structures would read the wrong memory.
            IntPtr p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
            // Anything other than an ORDER_ITEM1 here, after skipping at most one ORDER_ITEM,
            // falls through to the exception at the end of the method.
            if (orderlist[i] == (byte) BoxcarType.ORDER_ITEM1)
            {
                var oi1 = new ORDERITEM1(p);

                var orderItem = new OrderItem
                                {
                                    Id = oi1.item_id,
                                    Quantity = (int) oi1.qty,
                                    QuanityPreSplitItems = (int) oi1.org_qty,
                                    Price = oi1.price,
                                    PriceLevel = (int) oi1.price_level,
                                    PriceNet = oi1.price_net,
                                    DiscountAmount = oi1.disc_amt,
                                    DiscountAmountNet = oi1.disc_amt_net,
                                    VoidId = (int) oi1.void_id,
                                    IsReturn = oi1.RefundFlag,
                                    IsSplitItem = oi1.SplitItemFlag,
                                    IsTaxIncluded = oi1.TaxIncludedFlag,
                                    IsWeightedItem = oi1.SoldByWeightFlag,
                                    KitchenPrintState = oi1.KitchenPrintState,
                                    IsTaxRemoved = oi1.TaxRemovedFlag
                                };

                ORDERITEM2 oi2 = null;
                ORDERITEM3 oi3 = null;
                ORDERITEM4 oi4 = null;
                ORDERITEM5 oi5 = null;

                // Collects the optional ORDER_ITEM2 to ORDER_ITEM5 boxcars that follow
                // ORDER_ITEM1, in any order. If one type occurs twice, the later one wins.
                var done = false;
                while (!done && i < orderlist.Length)
                {
                    // Each case peeks the next type at i and then advances one boxcar. On exit i
                    // rests on the boxcar before the ORDER_ITEM1 or OL_SELGRP that ended the item,
                    // so that boundary boxcar is not consumed.
                    var type = Boxcar.GetNextBoxcarType(orderlist, i);
                    switch (type)
                    {
                        case BoxcarType.ORDER_ITEM2:
                            i += Boxcar.Size;
                            p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                            oi2 = new ORDERITEM2(p);
                            break;
                        case BoxcarType.ORDER_ITEM3:
                            i += Boxcar.Size;
                            p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                            oi3 = new ORDERITEM3(p);
                            break;
                        case BoxcarType.ORDER_ITEM4:
                            i += Boxcar.Size;
                            p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                            oi4 = new ORDERITEM4(p);
                            break;
                        case BoxcarType.ORDER_ITEM5:
                            i += Boxcar.Size;
                            p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                            oi5 = new ORDERITEM5(p);
                            break;
                        // The next item or selection group marks the end of this item; leaving i
                        // before it lets the caller resume there.
                        case BoxcarType.ORDER_ITEM1:
                        case BoxcarType.OL_SELGRP:
                            done = true;
                            break;
                        // Unrecognized boxcars between item parts are stepped over rather than
                        // ending the item. The loop also ends when i reaches the end of the array.
                        default:
                            i += Boxcar.Size;
                            break;
                    }
                }

                // Each optional boxcar only fills the fields it carries; properties from a missing
                // boxcar keep their OrderItem defaults.
                if (oi2 != null)
                {
                    orderItem.EmployeeId = oi2.emp_id;
                    orderItem.MealPeriodId = (int) oi2.meal_period;
                    orderItem.CheckTypeId = (int) oi2.check_type;
                    orderItem.ProfitCenterId = oi2.profit_center;
                    orderItem.SeatId = (int) oi2.seat_id;
                    orderItem.CourseId = (int) oi2.course_id;
                    orderItem.RevenueCategoryId = oi2.RevCat_ID;
                    orderItem.ProductClassId = oi2.ProductClass_ID;
                    orderItem.WeightNoDecimals = oi2.item_weight;
                    orderItem.HideOnReceipt = oi2.HideItemOnReceipt;
                    orderItem.IsPromptForPrice = oi2.IsPromptForPrice;
                    orderItem.IsRestricted = oi2.IsRestricted;
                    orderItem.IsKitchenPrint = oi2.IsKitchenPrint;
                    orderItem.IsGratuityIncluded = oi2.HasInclusiveGratuityApplied;
                    orderItem.IsPriceOverridden = oi2.IsPriceOverridden;

                    // Weighted Item Price must be stored in milligrams for upload
                    // The Price boxcar above is not used for upload reporting
                    if (orderItem.IsWeightedItem && orderItem.WeightNoDecimals != 0)
                        orderItem.Price = (int) Math.Round(oi1.price/((decimal) orderItem.WeightNoDecimals/1000M),
                                                           MidpointRounding.AwayFromZero);
                }

                if (oi3 != null)
                {
                    orderItem.Description = oi3.Description;
                }

                if (oi4 != null)
                {
                    orderItem.Package = new OrderPackage
                                        {
                                            Id = (int) oi4.PackageId
                                        };
                    orderItem.SelectionGroupId = oi4.SelectGroupId;
                    orderItem.CostAmount = oi4.CostAmount;
                }

                if (oi5 != null)
                {
                    orderItem.OverrideEmployeeId = oi5.OverrideManagerId;
                    orderItem.RoundId = oi5.RoundId;
                    orderItem.ManualEnteredPrice = (long) oi5.OpenItemInitialPrice;
                    orderItem.AutoSendToKitchen = oi5.AutoSendToKitchen;
                    orderItem.IsSendToInventoryInterface = oi5.IsSendToInvetoryInterface;
                    orderItem.IsSplitAllItems = oi5.IsSplitAllItems;
                    orderItem.ItemLockOutPeriod = oi5.ItemLockOutPeriod;
                    orderItem.KitchenVideoState = oi5.KitchenVideoState;
                    orderItem.NumberOfSplits = oi5.NumberOfSplits;
                    orderItem.ReorderEmployeeId = oi5.ReorderEmployeeId;
                    orderItem.QuantityCategoryId = oi5.iQuantityCategoryId;
                    orderItem.ActualItemPrice = oi5.iactualItemPrice;
                    orderItem.PromotionId = oi5.PromotionId;
                }

                return orderItem;
            }

            // Reached only when no ORDER_ITEM1 follows the PMix boxcar, possibly after one skipped
            // ORDER_ITEM.
            throw new Exception("Failed to extract package PMix Item from boxcars.  Order Item1 Boxcar not found.");
        }

        /// <summary>
        ///   Reads a Resort Card data from boxcar data.
        /// </summary>
        /// <param name="orderlist"> The boxcar byte stream. </param>
        /// <param name="i"> The reference to an index into the boxcar stream. upon return, this </param>
        /// <param name="ordergiftcard"> The order giftcard boxcar for this zone gift card payment. </param>
        /// <param name="payment"> The Payment object being created for this zone gift card payment. </param>
        /// <returns> A new Resort Card data object containing the ResortCardData from boxcars. </returns>
        ResortCardData ExtractResortCardData(byte[] orderlist, ref int i, ORDERGIFTCARD ordergiftcard, Payment payment)
        {
            // Reads consecutive card-related boxcars until the first type not listed; that boxcar
            // is left unconsumed at the next position after i.
            var cc = new ResortCardData();
            var extractInfo = true;
            MemoryStream mem = null;
            while (extractInfo)
            {
                var type = Boxcar.GetNextBoxcarType(orderlist, i);
                IntPtr p;
                switch (type)
                {
                    case BoxcarType.ORDER_INVOICEID:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var ii = new ORDERINVOICEID(p);
                        cc.TransactionId = ii.invoice_id;
                        break;
                    case BoxcarType.ORDER_ACNT:
                    case BoxcarType.ORDER_ROOM:
                    case BoxcarType.ORDER_POST:
                        // Skip these boxcars. They are already handled in AddAccountNumberToPayment().
                        i += Boxcar.Size;
                        break;
                    case BoxcarType.ORDER_ACNT_NAME:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var oname = new ORDERNAME(p);
                        cc.CustomerName = oname.auth_name;
                        break;
                    case BoxcarType.OL_CCAAUX3:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var ord3 = new ORDERCCAAUX3(p);
                        // The seed comes from the gift card boxcar passed in, not from the stream,
                        // and is recorded only when the card number boxcar is present.
                        payment.EncryptionSeed = ordergiftcard.encryption_seed;
                        payment.EncryptedCardNumber = ord3.GetData();
                        break;
                    case BoxcarType.OL_CARDCRYPT:
                    case BoxcarType.OL_CCAAUX4:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        // Card data may be split over several OL_CARDCRYPT or OL_CCAAUX4 boxcars.
                        // Exactly 32 bytes from each are appended in stream order, so the order of
                        // these boxcars decides the byte order of EncryptedCardData.
                        if (mem == null)
                            mem = new MemoryStream();
                        var ccaax4 = new ORDERCCAAUX4(p);
                        mem.Write(ccaax4.GetData(), 0, 32);
                        break;
                    case BoxcarType.ORDER_GIFTACNT:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var oga = new ORDERGIFTACNT(p);
                        cc.CustomerId = oga.acnt_id;
                        break;
                    default:
                        extractInfo = false;
                        break;
                }
            }

            // EncryptedCardData is set only when at least one card data boxcar was seen; otherwise
            // any value already on the payment is kept.
            if (mem != null)
                payment.EncryptedCardData = mem.ToArray();

            return cc;
        }

        /// <summary>
        ///   Reads a Gift Card data from boxcar data.
        /// </summary>
        /// <param name="orderlist"> The boxcar byte stream. </param>
        /// <param name="i"> The reference to an index into the boxcar stream. upon return, this </param>
        /// <param name="encryption_seed"> The encryption seed used to encrypt the card number. </param>
        /// <returns> A new Gift Card data object containing the GiftCardData from boxcars. </returns>
        GiftCardData ExtractGiftCardData(byte[] orderlist, ref int i, uint encryption_seed)
        {
            // Stops at the first boxcar type not handled here. Follow-on data from repeated
            // ORDER_FOLLOWON boxcars is concatenated in stream order, while a repeated card number
            // or invoice id replaces the earlier one.
            var cc = new GiftCardData();
            var extractInfo = true;
            while (extractInfo)
            {
                var type = Boxcar.GetNextBoxcarType(orderlist, i);
                IntPtr p;
                switch (type)
                {
                    case BoxcarType.OL_CCAAUX3:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var ord3 = new ORDERCCAAUX3(p);
                        // The card number is decrypted with the seed supplied by the caller; it
                        // must be the same seed used to encrypt this boxcar.
                        var decryptedCardNumber = InfoCrypt.DecryptWithSeed(ord3.GetData(), encryption_seed);
                        cc.CardNumber = Boxcar.ConvertAsciiBytesToString(decryptedCardNumber);
                        break;
                    case BoxcarType.ORDER_INVOICEID:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var ii = new ORDERINVOICEID(p);
                        cc.InvoiceId = ii.invoice_id;
                        break;
                    case BoxcarType.ORDER_FOLLOWON:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var of = new ORDERFOLLOWON(p);
                        cc.TransactionFollowOnData += of.GetData();
                        break;
                    default:
                        extractInfo = false;
                        break;
                }
            }

            return cc;
        }

        /// <summary>
        ///   Reads a Wallet data from Order boxcar data.
        /// </summary>
        /// <param name="orderlist"> The Order boxcar byte stream. </param>
        /// <param name="i"> The reference to an index into the boxcar stream. upon return, this </param>
        /// <returns> A new Wallet data object containing the WalletData from boxcars. </returns>
        WalletData ExtractWalletData(byte[] orderlist, ref int i)
        {
            // Stops at the first boxcar type other than ANSI data or follow-on. Follow-on text
            // accumulates across boxcars, and a later ANSI data boxcar replaces the masked store
            // code.
            var walletData = new WalletData();
            var extractInfo = true;
            while (extractInfo)
            {
                var type = Boxcar.GetNextBoxcarType(orderlist, i);
                IntPtr p;
                switch (type)
                {
                    case BoxcarType.OL_ANSIDATA:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var ansiData = new ORDERANSIDATA(p);
                        walletData.MaskedMerchantStoreCode = ansiData.ansi_data;
                        break;
                    case BoxcarType.ORDER_FOLLOWON:
                        i += Boxcar.Size;
                        p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
                        var ordFollowOn = new ORDERFOLLOWON(p);
                        walletData.FollowOnData += ordFollowOn.GetData();
                        break;
                    default:
                        extractInfo = false;
                        break;
                }
            }

            return walletData;
        }

        /// <summary>
        ///   Extract ANSI data from boxcars and combine ANSI strings from multiple boxcars into one string if needed.
        /// </summary>
        /// <param name="orderlist"> The Order boxcar byte stream. </param>
        /// <param name="type"> The Ansi Text type we're looking to extract. </param>
        /// <param name="i"> The reference to an index into the boxcar stream. upon return, this </param>
        /// <returns> A concatenated ANSI stirng containing the extracted ANSI data from boxcars. </returns>
        string ExtractAnsiDataBoxcar(byte[] orderlist, AnsiTextType type, ref int i)
        {
            // i must point at the first ANSI data boxcar itself (not its header), and its text
            // starts the result even if its type differs from the requested one; only continuation
            // boxcars are filtered by type.
            var p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
            var ansiDataBx = new ORDERANSIDATA(p);
            // ReSharper disable once UseObjectOrCollectionInitializer
            var ansiString = new StringBuilder(ansiDataBx.ansi_data);
            // The peek uses i rather than the pointer, so each check looks at the boxcar after the
            // last one appended. A following ANSI boxcar of a different text type stops the loop
            // and is left for the caller.
            while (Boxcar.GetNextBoxcarType(orderlist, i) == BoxcarType.OL_ANSIDATA)
            {
                // Steps the pointer to the next boxcar without moving i; i only advances once a
                // continuation boxcar of the same text type is accepted, so on return i still
                // points at the last consumed ANSI boxcar, not past it.
                p = p + Boxcar.Size;
                ansiDataBx = new ORDERANSIDATA(p);
                if (ansiDataBx.Type == type)
                {
                    ansiString.Append(ansiDataBx.ansi_data);
                    i += Boxcar.Size;
                }
                else
                {
                    break;
                }
            }

            return ansiString.ToString();
        }

        /// <summary>
        ///   Extract Unicode data from boxcars and combine Unicode strings from multiple boxcars into one string if needed.
        /// </summary>
        /// <param name="orderlist"> The Order boxcar byte stream. </param>
        /// <param name="type"> The Unicode Text type we're looking to extract. </param>
        /// <param name="i"> The reference to an index into the boxcar stream. upon return, this </param>
        /// <returns> A concatenated Unicode stirng containing the extracted Unicode data from boxcars. </returns>
        string ExtractUnicodeDataBoxcar(byte[] orderlist, UnicodeTextType type, ref int i)
        {
            // i must point at the first Unicode data boxcar; its text is always included whatever
            // its type.
            var p = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i);
            var unicodeDataBx = new ORDERUNICODEDATA(p);
            // ReSharper disable once UseObjectOrCollectionInitializer
            var unicodeString = new StringBuilder(unicodeDataBx.unicode_data);
            // A following Unicode boxcar of another text type ends the run and stays in the stream
            // for the caller.
            while (Boxcar.GetNextBoxcarType(orderlist, i) == BoxcarType.OL_UNICODEDATA)
            {
                // Works like the ANSI variant: the pointer moves ahead to peek, while i advances
                // only for accepted boxcars of the same Unicode text type.
                p = p + Boxcar.Size;
                unicodeDataBx = new ORDERUNICODEDATA(p);
                if (unicodeDataBx.Type == type)
                {
                    unicodeString.Append(unicodeDataBx.unicode_data);
                    i += Boxcar.Size;
                }
                else
                {
                    break;
                }
            }

            return unicodeString.ToString();
        }

        /// <summary>
        ///   Adds check level loyalty data to an order.
        /// </summary>
        /// <param name="orderLoyaltyData"> The check loyalty boxcar containing the raw loyalty data. </param>
        /// <param name="order"> The order to add the data to. </param>
        /// <seealso cref="OrderLoyaltyData" />
        void AddCheckLoyaltyData(ORDERLOYALCHECK orderLoyaltyData, Order order)
        {
            // The loyalty object is created on first use and reused afterwards, so a later check
            // loyalty boxcar overwrites every field listed here.
            if (order.LoyaltyData == null)
                order.LoyaltyData = new OrderLoyaltyData();

            order.LoyaltyData.AccrualState = orderLoyaltyData.accrual_state;
            order.LoyaltyData.AccrualStatusCode = orderLoyaltyData.accrual_status_code;
            order.LoyaltyData.AccruedPoints = orderLoyaltyData.accrued_points;
            order.LoyaltyData.EligibleEarningAmount = orderLoyaltyData.eligible_earn_amt;
            order.LoyaltyData.EligibleRedeemedAmount = orderLoyaltyData.eligible_redeem_amt;
            order.LoyaltyData.NewBalance = orderLoyaltyData.new_balance;
            order.LoyaltyData.OriginalBalance = orderLoyaltyData.orig_balance;
            order.LoyaltyData.RedeemedPoints = orderLoyaltyData.redeemed_points;
            order.LoyaltyData.LoyaltyType = orderLoyaltyData.loyalty_type;
            order.LoyaltyData.PromotionCount = orderLoyaltyData.promotion_count;
        }

        /// <summary>
        ///   Adds generic authorization data to a particular payment.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the generic authorization data. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the number belongs to. </param>
        /// <seealso cref="GenericAuthorizationData" />
        /// <seealso cref="Payment" />
        void AddGenericAuthDataToPayment(ORDERGA1 boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            // Each handler below looks up its payment by the boxcar's pay index. When no payment
            // matches, the boxcar is ignored without error.
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            if (payment.GenericAuthorizationData == null)
                payment.GenericAuthorizationData = new GenericAuthorizationData();

            payment.GenericAuthorizationData.TypeId = boxcar.ga_type;
            // The account number is written to the payment itself, not to the authorization data,
            // so it replaces any account number set by another boxcar.
            payment.AccountNumber = boxcar.auth_accnt;
            payment.GenericAuthorizationData.RemainingBalance = boxcar.balance_amt;
            payment.GenericAuthorizationData.ChargesToDate = boxcar.charged_amt;
        }

        /// <summary>
        ///   Adds generic authorization data 2 to a particular payment.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the generic authorization 2 data. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the number belongs to. </param>
        /// <seealso cref="GenericAuthorizationData" />
        /// <seealso cref="Payment" />
        void AddGenericAuth2DataToPayment(ORDERGA2 boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            // Sets the same PostingAccount that the posting boxcar handler writes, so whichever
            // boxcar comes later wins.
            payment.PostingAccount = boxcar.post_accnt;
            payment.CustomerName = boxcar.name;
        }

        /// <summary>
        ///   Adds room number to a particular payment.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the room number. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the room number belongs to. </param>
        /// <seealso cref="Payment" />
        void AddRoomNumberToPayment(ORDERROOM boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            payment.RoomNumber = boxcar.room_num;
        }

        /// <summary>
        ///   Adds the remaining balance of a partially tendered gift card to the payment object.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the remaining balance. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the remaining balance belongs to. </param>
        /// <seealso cref="Payment" />
        void AddRemainingBalanceToPayment(ORDERPAYINFO1 boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            payment.RemainingBalance = boxcar.remaining_balance;
        }

        /// <summary>
        ///   Adds loyalty voucher description to the loyalty data of a payment.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the voucher descripiton. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the voucher description belongs to. </param>
        /// <seealso cref="Payment" />
        /// <seealso cref="LoyaltyData" />
        void AddVoucherDescriptionToPayment(ORDERVOUCHERDESC boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            if (payment.LoyaltyData == null)
                payment.LoyaltyData = new LoyaltyData();

            payment.LoyaltyData.VoucherDescription = boxcar.voucher_description;
        }

        /// <summary>
        ///   Adds loyalty voucher id to the loyalty data of a payment.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the voucher id. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the voucher id belongs to. </param>
        /// <seealso cref="Payment" />
        /// <seealso cref="LoyaltyData" />
        void AddVoucherIdToPayment(ORDERVOUCHERID boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            if (payment.LoyaltyData == null)
                payment.LoyaltyData = new LoyaltyData();

            // Voucher id text is appended, so a value split over several boxcars is joined in
            // stream order, and one that is read twice is duplicated.
            payment.LoyaltyData.VoucherId += boxcar.voucher_id;
        }

        /// <summary>
        ///   Adds loyalty patron id to the loyalty data of a payment.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the patron id. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the patron id belongs to. </param>
        /// <seealso cref="Payment" />
        /// <seealso cref="LoyaltyData" />
        void AddPatronIdToPayment(ORDERPATRONID boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            if (payment.LoyaltyData == null)
                payment.LoyaltyData = new LoyaltyData();

            // Patron id text is appended across boxcars in stream order, as with the voucher id.
            payment.LoyaltyData.PatronId += boxcar.patronId;
        }

        /// <summary>
        ///   Adds loyalty voucher name to the loyalty data of a payment.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the loyalty voucher name. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the voucher name belongs to. </param>
        /// <seealso cref="Payment" />
        /// <seealso cref="LoyaltyData" />
        void AddVoucherNameToPayment(ORDERVOUCHERNAME boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            if (payment.LoyaltyData == null)
                payment.LoyaltyData = new LoyaltyData();

            // Voucher name text is appended across boxcars in stream order.
            payment.LoyaltyData.VoucherName += boxcar.voucherName;
        }

        /// <summary>
        ///   Adds vender transaction id to a specific payment object.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the vendor transaction id. </param>
        /// <param name="orderlist"> The order items boxcar. </param>
        /// <param name="i"> The boxcar index pointer, which will be incremented to point to the last </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the voucher description belongs to. </param>
        /// <seealso cref="Payment" />
        void AddVendorTransactionIdToPayment(ORDERVNDRTXID boxcar, byte[] orderlist, ref int i, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);
            if (payment == null)
                return;

            payment.VendorTransactionId = boxcar.GetData();
            // Only payments with this verification code read the wallet boxcars that follow, which
            // advances i past them. Other payments leave i unchanged.
            if (payment.VerificationCodeId == 145)
                payment.WalletData = this.ExtractWalletData(orderlist, ref i);
        }

        /// <summary>
        ///   Adds account name to a specific payment object.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the account name. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the account name belongs to. </param>
        /// <seealso cref="Payment" />
        void AddAccountNameToPayment(ORDERNAME boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            payment.AccountName = boxcar.auth_name;
        }

        /// <summary>
        ///   Adds posting account id to a specific payment object.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the posting account id. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the posting account id belongs to. </param>
        /// <seealso cref="Payment" />
        void AddPostingAccountToPayment(ORDERPOST boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            payment.PostingAccount = boxcar.auth_post;
        }

        /// <summary>
        ///   Adds account number to a specific payment object.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the account number. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the account number belongs to. </param>
        /// <seealso cref="Payment" />
        void AddAccountNumberToPayment(ORDERACNT boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            payment.AccountNumber = boxcar.auth_acnt;
        }

        /// <summary>
        ///   Adds an invoice id to a specific payment object.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the invoice id. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the invoice id belongs to. </param>
        /// <seealso cref="Payment" />
        void AddInvoiceIdToPayment(ORDERINVOICEID boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            payment.InvoiceId = boxcar.invoice_id;
        }

        /// <summary>
        ///   Adds the promo name to the loyalty data of a specific payment object.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the promo name. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the promo name belongs to. </param>
        /// <seealso cref="Payment" />
        /// <seealso cref="LoyaltyData" />
        void AddPromotionNameToPayment(ORDERPROMONAME boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            if (payment.LoyaltyData == null)
                payment.LoyaltyData = new LoyaltyData();

            // Promotion name text is appended, so a long name spread over several boxcars is
            // rebuilt in stream order.
            payment.LoyaltyData.Name += boxcar.promo_name;
        }

        /// <summary>
        ///   Adds promo_hdr to the loyalty data of a specific payment object.
        /// </summary>
        /// <param name="boxcar"> The boxcar containing the promo_hdr. </param>
        /// <param name="order"> The order containing the specific payment. </param>
        /// <param name="preAuth"> The pre-auth that the promo_hdr belongs to. </param>
        /// <seealso cref="Payment" />
        /// <seealso cref="LoyaltyData" />
        void AddPromotionInfoToPayment(ORDERPROMOHDR boxcar, Order order, PaymentPreAuthorization preAuth)
        {
            var payment = this.FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);

            if (payment == null)
                return;

            if (payment.LoyaltyData == null)
                payment.LoyaltyData = new LoyaltyData();

            payment.LoyaltyData.Amount = boxcar.amount;
            payment.LoyaltyData.Id = boxcar.promo_id;
            payment.LoyaltyData.Points = boxcar.points;
            payment.LoyaltyData.Type = boxcar.type;
        }

        /// <summary>
        ///   Extracts the actual taxable sales and services amounts (while inclusive tax is applied),
        ///   further described in TA 74054(sales) and TA 46423(services)
        /// </summary>
        /// <param name="tax2">An instance of an ORDERTAX2 structure</param>
        /// <param name="order">An order instance</param>
        static void ExtractOrderTax2Boxcar(ORDERTAX2 tax2, Order order)
        {
            // Tax2 data only augments an existing tax with the same id. With no taxes, or no
            // matching id, nothing is changed.
            if (order.Taxes == null)
                return;

            var tax = order.Taxes.FirstOrDefault(t => t.Id == tax2.tax_id);

            if (tax == null)
                return;

            tax.ActualSalesBasisAmount = tax2.sales_basis;
            tax.ActualGratuityServicesBasisAmount = tax2.gratsvc_basis;
            // TA 133847 
            tax.IsFixAmount = tax2.IsFixedAmount;
            tax.Percent = tax2.Percent;
        }

        /// <summary>
        ///   Generates an array of Lsr boxcars (with Lsr header) from a given Order.
        /// </summary>
        /// <param name="order"> The given Order. </param>
        /// <returns>
        ///   A byte array containing the Lsr boxcars with an Lsr header.
        /// </returns>
        public byte[] GenerateLsrBoxcarsWithHeader(Order order)
        {
            // The header is the record count as a 4-byte int in the platform's byte order,
            // followed by the serialized boxcars. Example: 1400 bytes with a Boxcar.Size of 35
            // gives count 40 and a 1404-byte result.
            var orderBoxcars = this.Serialize(order);
            var length = orderBoxcars.Length / Boxcar.Size;
            var boxcar = new byte[orderBoxcars.Length + 4];
            Buffer.BlockCopy(BitConverter.GetBytes(length), 0, boxcar, 0, 4);
            Buffer.BlockCopy(orderBoxcars, 0, boxcar, 4, orderBoxcars.Length);
            return boxcar;
        }

        /// <summary>
        ///   This method will create all the Check Level Boxcars.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="tzInfo"></param>
        /// <param name="boxcarStream"></param>
        static void CreateCheckLevelBoxcars(Order order, RegistryTimeZoneInformation tzInfo, MemoryStream boxcarStream)
        {
            // The check level boxcars are written in a fixed order: check, check2, check3, check4,
            // amounts, bank, guid, table, then an optional fiscal error. A reader of the stream
            // would depend on this order.
            var oc1 = new ORDERCHECK
            {
                server = order.ServerId,
                check_num = order.OrderNumber,
                grill_num = order.AssociatedOrderNumber,
                meal_period = (byte)order.MealPeriodId,
                check_type = order.CheckTypeId <= 255 ? (byte)order.CheckTypeId : (byte)0,
                price_level = order.PriceLevelId,
                void_id = (byte)order.VoidId,
                check_status = (byte)order.Status,
                open_time = (int)DateTimeTool.DateTimeToUnixTime(order.OpenUtcDateTime),
                refund_flag = order.IsRefund,
                closed_refund_flag = order.IsClosedRefund,
                team_serving_flag = order.IsTeamServing,
                IsPreTender = order.IsPreTender,
                IsTaxRemove = order.IsTaxRemoved,
                IsPrintCustomerReceipt = true, 
                IsPrintWhileOrdering = false,
                IsTrayTotals = false,
                prt_count = order.PrintCount,
                covers = order.CoverCount,
                pass_count = order.PassCount,
                table = order.TableId,
            };
            oc1.CopyToMemoryStream(boxcarStream);

            var oc2 = new ORDERCHECK2
            {
                order_id = order.OrderNumber,
                term_open = (Int16)order.OpenTerminalId,
                term_closed = (Int16)order.ClosedTerminalId,
                profit_center_id = order.ProfitCenterId,
                tendered_cashier_id = order.Status == OrderStatus.Closed ? order.CashierId : 0,
                refund_flag = order.IsRefund,
                closed_refund_flag = order.IsClosedRefund,
                consumed_flag = order.IsConsumed,
                check_type = (Int16)order.CheckTypeId,
                team_serving_flag = order.IsTeamServing,
                reopened_flag = order.IsReopened,
                tax_removed_flag = order.IsTaxRemoved,
                irs_charged_flag = order.IsIRSCharged,
                irs_allocatable_flag = order.IsIRSAllocable,
                course_id = order.CourseId,
                open_grat_pct = order.OpenGratuityPercent,
                open_sc_pct = order.OpenServiceChargePercent,
                vat_mode_flag = order.IsVatMode,
                split_check_flag = order.IsSplitCheck,
                IsTrainingMode = order.IsTrainingMode,
                grat_removed_flag = order.IsGratuityRemoved,
                service_removed_flag = order.IsServiceChargeRemoved,
                multi_disc_flag = order.IsMultiDiscountSupport,
                price_level_id = order.PriceLevelId
            };
            oc2.CopyToMemoryStream(boxcarStream);

            var oc3 = new ORDERCHECK3
            {
                CheckCloseSourceType = (byte)order.ClosedSourceType,
                CheckOpenSourceType = (byte)order.OpenSourceType,
                check_ent_decimal = order.EnterpriseDecimalDigits,
                split_all_items_count = order.SplitAllItemsCount,
                split_payment_amt = order.SplitPaymentAmount,
                split_payment_max = order.SplitPaymentMaximum,
                SupportMultipleDecimals = true,
                IsFiscalPosted = order.IsFiscalPosted,
                split_seat_id = order.SplitSeatId,
                HasHoldItems = order.HasHoldItems,
            };
            oc3.CopyToMemoryStream(boxcarStream);

            var oc4 = new ORDERCHECK4
            {
                kp_idx_seed = order.KpIndexSeed,
            };
            oc4.CopyToMemoryStream(boxcarStream);

            var oa = new ORDERAMOUNT
            {
                discount = (int)order.set_SUBTOT_disc_amt,
                round = order.SubtotalRoundAmount,
                tip = (int)order.set_SUBTOT_tip_amt
            };
            // In VAT mode, sales, gratuity and service come from the revenue and charge totals and
            // tax is only the inclusive tax. Otherwise the subtotal fields are used and tax is the
            // sum of exclusive and inclusive tax.
            if(order.IsVatMode)
            {
                oa.sales = order.Revenues.GrossRevenueAmount;           //SF274208
                oa.gratuity = order.Gratuities.TotalChargeAmount;       //SF274208
                oa.tax = (int)order.set_SUBTOT_tax_amt_ti; 
                oa.service = order.ServiceCharges.TotalChargeAmount;    //SF274208
            }
            else
            {
                oa.sales = (int)order.set_SUBTOT_sales_amt;
                oa.gratuity = (int)order.set_SUBTOT_grat_amt;
                // The sum is cast after adding, so a total above the int range is not detected.
                oa.tax = (int)(order.set_SUBTOT_tax_amt + order.set_SUBTOT_tax_amt_ti);
                oa.service = (int)order.set_SUBTOT_service_amt;
            }
            oa.CopyToMemoryStream(boxcarStream);

            var ob = new ORDERBANK
            {
                cashier = order.CashierId,
                cashier_name = order.CashierName,
                cash_drawer = (byte)order.CashDrawerNumber,
                term_closed = 0,
                close_time = (int)DateTimeTool.DateTimeToUnixTime(order.ClosedUtcDateTime),
            };
            ob.CopyToMemoryStream(boxcarStream);

            var og = new ORDERGUID();
            // The order's unique id has its own boxcar, since it does not fit in the other check
            // records.
            og.SetGuid(order.UniqueId);
            og.CopyToMemoryStream(boxcarStream);

            CreateOrderTableBoxcars(order, boxcarStream);
            ORDERTABLEW.Assign(order.Table, order.IsTableCheckLabel, boxcarStream);
            // The fiscal error boxcar is written only when an error is present; its code is
            // carried as the text type and its message as the ANSI text.
            if (order.FiscalError != null)
            {
                var oad = new ORDERANSIDATA(AnsiTextType.FiscalErrorCode, order.FiscalError.Code) { ansi_data = order.FiscalError.Message, };
                oad.CopyToMemoryStream(boxcarStream);
            }
        }
    }
}
