/*
 * Rebuilds an Order from a byte array made of fixed-size records. The array is pinned, then walked
 * one record at a time. The first byte of each record picks a case, which lays a record struct
 * over that record's address and copies its fields onto the order, sometimes through helpers that
 * may move the shared cursor past records they read. Several cases rely on earlier records: the
 * latest package, the last discount added, the pending pre-authorisation and a forward-only item
 * counter all carry over from record to record, so the order of records in the array matters.
 * After the handle is freed, the open tip and the receipt text are derived, and item discounts
 * that match a check-level discount are moved to each item's check-level list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    public partial class OrderBoxcarSerializer : ITransactionSerializer<Order>
    {
        /// <summary>
        /// <para>This method is used to convert a byte array into a valid POS transaction object.</para>
        /// </summary>
        /// <param name="serializationInfo">The byte array that will be used to reconstruct the object.</param>
        /// <returns>The original, re-populated transaction object.</returns>
        public Order DeSerialize(byte[] serializationInfo)
        {
            byte[] array = serializationInfo;

            // The order starts empty and is filled only from records found in the array, so input
            // holding no recognised record type comes back as a blank order rather than an error.
            var order = new Order();
            // Index of the next item that will receive an ORDER_ITEMVAT record; it only moves
            // forward, so VAT records are paired with items in the order both appear.
            var itemCounter = 0;

            var seatNumber = -1;
            // Holds the pre-authorisation from the latest OL_AUTH record. Payment-related cases
            // pass it to their lookup helpers until an ORDER_TENDER or ORDER_TENDER2 record resets
            // it to null, and OL_AUTH2 is applied only while it is set.
            PaymentPreAuthorization preAuth = null;
            // Most recent package read. Each ORDER_ITEM1 record is handed whichever package came
            // last, or null when no OL_PACKAGE record has appeared yet.
            OrderPackage package = null;
            // Set from each ORDER_AMOUNT record, so a later one overwrites an earlier one; it is
            // only used after the loop, to derive the open tip.
            var runningTip = 0;
            // Receipt text can be spread over many records, so the fragments are collected here in
            // array order and joined once the loop ends.
            var receiptTextBuilder = new StringBuilder();

            // Starting from a default handle lets the finally block test IsAllocated and skip Free
            // when Alloc did not complete.
            GCHandle arrayHandle = new GCHandle();

            try
            {
                // Pinning stops the garbage collector from moving the array, so the addresses
                // taken with UnsafeAddrOfPinnedArrayElement stay valid while each record struct
                // reads through them.
                arrayHandle = GCHandle.Alloc(array, GCHandleType.Pinned);

                // Records are fixed Boxcar.Size-byte boxcars. The bound only visits whole records, so
                // a trailing fragment shorter than a record is ignored. An empty or too-short array
                // returns a blank order.
                for (var i = 0; i <= array.Length - Boxcar.Size; i += Boxcar.Size)
                {
                    // Address of the current record's first byte; each record struct is built over
                    // this address instead of over a copied slice.
                    IntPtr pointerToBoxcar = Marshal.UnsafeAddrOfPinnedArrayElement(array, i);

                    // The record type is the record's first byte. A type with no case below falls
                    // to default and is skipped, so an unknown record does not stop the walk.
                    switch ((BoxcarType)array[i])
                    {
                        // The check records come in several layouts, each read by its own struct
                        // and copied by its own helper; OL_CHECK4 carries only kp_idx_seed, so it
                        // is assigned directly.
                        case BoxcarType.ORDER_CHECK:
                        {
                            var boxcar = new ORDERCHECK(pointerToBoxcar);
                            ExtractOrderCheckBoxcar(boxcar, order);
                            break;
                        }
                        case BoxcarType.ORDER_CHECK2:
                        {
                            var boxcar = new ORDERCHECK2(pointerToBoxcar);
                            ExtractOrderCheck2Boxcar(boxcar, order);
                            break;
                        }
                        case BoxcarType.OL_CHECK3:
                        {
                            var boxcar = new ORDERCHECK3(pointerToBoxcar);
                            ExtractOrderCheck3Boxcar(boxcar, order);
                            break;
                        }
                        case BoxcarType.OL_CHECK4:
                        {
                            var boxcar = new ORDERCHECK4(pointerToBoxcar);
                            order.KpIndexSeed = boxcar.kp_idx_seed;
                            break;
                        }
                        case BoxcarType.ORDER_GUID:
                        {
                            // The GUID is stored as text right after the common record header, so
                            // reading starts Marshal.SizeOf(typeof(Boxcar)) bytes into the record
                            // rather than at its first byte.
                            var guidStart = i + Marshal.SizeOf(typeof(Boxcar));
                            // The text runs up to the next zero byte; when none follows,
                            // everything up to the end of the array is taken.
                            var guidEnd = Array.IndexOf(array, (byte)0, guidStart);
                            if (guidEnd < 0)
                                guidEnd = array.Length;
                            // The bytes are decoded with Encoding.Default and parsed by the Guid
                            // string constructor, which throws FormatException for text that is
                            // not in a GUID layout; the finally block still frees the pinned
                            // handle in that case.
                            order.UniqueId = new Guid(Encoding.Default.GetString(array, guidStart, guidEnd - guidStart));
                            break;
                        }
                        case BoxcarType.ORDER_BANK:
                        {
                            var boxcar = new ORDERBANK(pointerToBoxcar);
                            ExtractOrderBankBoxcar(boxcar, order);
                            break;
                        }
                        case BoxcarType.ORDER_AMOUNT:
                        {
                            var boxcar = new ORDERAMOUNT(pointerToBoxcar);
                            ExtractOrderAmountBoxcar(boxcar, order);
                            runningTip = boxcar.tip;
                            break;
                        }
                        case BoxcarType.ORDER_TAX:
                        {
                            var boxcar = new ORDERTAX(pointerToBoxcar);
                            ExtractOrderTaxBoxcar(boxcar, order);
                            break;
                        }
                        case BoxcarType.ORDER_TAX2:
                        {
                            var boxcar = new ORDERTAX2(pointerToBoxcar);
                            ExtractOrderTax2Boxcar(boxcar, order);
                            break;
                        }
                        case BoxcarType.OL_TIME_CLOSE:
                        // Both time records share the ORDERTIME layout, so the type byte is read
                        // again below to decide which date-time receives the value.
                        case BoxcarType.OL_TIME_OPEN:
                        {
                            var boxcar = new ORDERTIME(pointerToBoxcar);
                            // When the stored year is earlier than 1987, the value comes from the
                            // order's matching UTC property instead of the record. For example, a
                            // record year of 1980 makes OpenDateTime equal to OpenUtcDateTime,
                            // while a year of 2020 uses ToDateTime on the record.
                            if (array[i] == (byte)BoxcarType.OL_TIME_OPEN)
                                order.OpenDateTime = boxcar.Year < 1987 ? order.OpenUtcDateTime : boxcar.ToDateTime();
                            else
                                order.ClosedDateTime = boxcar.Year < 1987 ? order.ClosedUtcDateTime : boxcar.ToDateTime();

                            break;
                        }
                        case BoxcarType.ORDER_SERVER:
                        {
                            var boxcar = new ORDERSERVER(pointerToBoxcar);
                            // Every ORDER_SERVER record adds a Server entry, so an order can list
                            // several servers. The singular Server name is filled by the first
                            // record with a non-empty name and is never overwritten after that.
                            order.Servers.Add(new Server(boxcar.server_id, boxcar.server_name, boxcar.sales_amt));

                            // .. Set the "old" style, singular server transaction - if not already set.
                            if (string.IsNullOrEmpty(order.Server))
                                order.Server = boxcar.server_name;

                            break;
                        }
                        case BoxcarType.ORDER_LOYALCHK:
                        {
                            var boxcar = new ORDERLOYALCHECK(pointerToBoxcar);
                            AddCheckLoyaltyData(boxcar, order);
                            break;
                        }
                        case BoxcarType.OL_PACKAGE:
                        {
                            // ExtractPMixItemBoxcars takes i by reference, so it can move the
                            // cursor past records it reads for the package item; the loop's step
                            // then continues from wherever it leaves i.
                            var boxcar = new ORDERPACKAGE(pointerToBoxcar);

                            package = new OrderPackage
                            {
                                Id = (int)boxcar.Id,
                                Quantity = (int)boxcar.Quantity,
                                KitchenVideoState = boxcar.KitchenVideoState,
                                PmixItem = ExtractPMixItemBoxcars(array, ref i)
                            };

                            // The package is also kept in the package variable, so ORDER_ITEM1
                            // records that follow attach to it until another OL_PACKAGE record
                            // replaces it.
                            order.Packages.Add(package);
                            break;
                        }
                        case BoxcarType.ORDER_ITEM1:
                        {
                            // The item helper receives the array and the cursor by reference, so
                            // it can read and step over following records, and it gets the current
                            // package, which may be null.
                            ExtractOrderItemBoxcars(array, ref i, order, package);
                            break;
                        }
                        // ORDER_ITEM2, ORDER_ITEM3 and ORDER_ITEM5 make no change to the order in
                        // this loop; meeting one simply steps on to the next record.
                        case BoxcarType.ORDER_ITEM2:
                            break;
                        case BoxcarType.ORDER_ITEM3:
                            break;
                        case BoxcarType.ORDER_ITEM5:
                            break;
                        case BoxcarType.ORDER_TABLE:
                        {
                            var boxcar = new ORDERTABLE(pointerToBoxcar);
                            // Uses +=, so several table records combine into one value instead of
                            // the last one replacing the first.
                            order.Table += boxcar.table_num;

                            break;
                        }
                        case BoxcarType.ORDER_TABLEW:
                        {
                            var boxcar = new ORDERTABLEW(pointerToBoxcar);
                            order.IsTableCheckLabel = boxcar.check_label_flag;
                            // The check-label flag is overwritten by each ORDER_TABLEW record,
                            // while its text is added to Table together with any table value read
                            // earlier.
                            order.Table += boxcar.text;
                            break;
                        }
                        case BoxcarType.ORDER_TEAM:
                        {
                            var boxcar = new ORDERTEAM(pointerToBoxcar);
                            // Any ORDER_TEAM record marks the order as team-served; a later team
                            // record replaces the team id and name.
                            order.IsTeamServing = true;
                            order.TeamId = boxcar.team_id;
                            order.TeamName = boxcar.team_name;
                            break;
                        }
                        case BoxcarType.ORDER_REVENUE:
                        {
                            var boxcar = new ORDERREV(pointerToBoxcar);
                            ExtractOrderRevenueBoxcars(boxcar, order);
                            break;
                        }
                        case BoxcarType.ORDER_DISCOUNT:
                        {
                            var boxcar = new ORDERDISCOUNT(pointerToBoxcar);
                            // Each ORDER_DISCOUNT record adds one discount. The helper gets i by
                            // reference and can move the cursor over records it consumes.
                            order.Discounts.Add(ExtractOrderDiscountBoxcar(boxcar, array, ref i));
                            break;
                        }
                        case BoxcarType.ORDER_DISCOUNT1:
                        {
                            var boxcar = new ORDERDISCOUNT1(pointerToBoxcar);
                            // ORDER_DISCOUNT1 and ORDER_DISCTEXT refine the discount added most
                            // recently, so they must follow their ORDER_DISCOUNT record; one that
                            // arrives before any discount exists is dropped.
                            if (order.Discounts.Count > 0)
                                order.Discounts[order.Discounts.Count - 1].Id = (int)boxcar.dc_id;
                            break;
                        }
                        case BoxcarType.ORDER_DISCTEXT:
                        {
                            var boxcar = new ORDERDISCTEXT(pointerToBoxcar);
                            if (order.Discounts.Count > 0)
                                order.Discounts[order.Discounts.Count - 1].ExtraData = boxcar.extra_text;
                            break;
                        }
                        case BoxcarType.OL_AUTH:
                        {
                            var boxcar = new ORDERAUTH(pointerToBoxcar);
                            // The pre-authorisation returned here is kept so the tender-detail
                            // records that follow can pass it to the payment lookups until a
                            // tender record resets it.
                            preAuth = ExtractTenderPreauthBoxcar(boxcar, order);

                            // .. Set the payment index - this is a bit backwards since we use OL_AUTH to add our preAuth object, but we need the payment index to do it.
                            seatNumber = (int)(boxcar.seq_id > 100 ? boxcar.seq_id - 100 : boxcar.seq_id);

                            break;
                        }
                        case BoxcarType.OL_AUTH2:
                        {
                            var boxcar = new ORDERAUTH2(pointerToBoxcar);
                            // The surcharge is applied only to a pre-authorisation still pending
                            // from an earlier OL_AUTH; if a tender record has already reset it, or
                            // none was read, the record is skipped.
                            if (preAuth == null)
                                break;
                            preAuth.SurchargeAmount = boxcar.SurchargeAmount;
                            break;
                        }
                        case BoxcarType.TENDER_GUID:
                        {
                            var boxcar = new ORDERTENDERGUID(pointerToBoxcar);
                            // The payment is found by pay_index, with the pending
                            // pre-authorisation passed along; when no payment is returned, the
                            // GUID is dropped.
                            var payment = FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);
                            if (payment == null)
                                break;
                            payment.TenderGuid = boxcar.GetGuid();
                            break;
                        }
                        case BoxcarType.ORDER_TENDER_ASSOCGUID:
                        {
                            var boxcar = new ORDERTENDERGUID(pointerToBoxcar);
                            // Same lookup as TENDER_GUID, but the GUID goes to
                            // AssociatedTenderGuid.
                            var payment = FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);
                            if (payment == null)
                                break;
                            payment.AssociatedTenderGuid = boxcar.GetGuid();
                            break;
                        }
                        case BoxcarType.ORDER_TENDER:
                        {
                            var boxcar = new ORDERTENDER(pointerToBoxcar);
                            // Once the tender has been added, preAuth is reset, so records that
                            // follow pass null to the lookup helpers unless a new OL_AUTH record
                            // appears.
                            ExtractOrderTenderBoxcar(boxcar, order);
                            preAuth = null;
                            break;
                        }
                        case BoxcarType.ORDER_TENDER2:
                        {
                            var boxcar = new ORDERTENDER2(pointerToBoxcar);
                            // Same helper name as ORDER_TENDER; the ORDERTENDER2 argument selects
                            // the overload for this record layout.
                            ExtractOrderTenderBoxcar(boxcar, order);

                            // .. Set the pay index.
                            seatNumber = boxcar.pay_index;

                            // .. We're done with this so go ahead and get rid of it.
                            preAuth = null;
                            break;
                        }
                        case BoxcarType.ORDER_TENDINFO:
                        {
                            var boxcar = new ORDERTENDINFO(pointerToBoxcar);
                            var payment = FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);
                            if (payment == null)
                                break;
                            payment.ExtraInfo = boxcar.adtl_info;
                            break;
                        }
                        case BoxcarType.ORDER_CCA:
                        {
                            // The card helper is given the whole array and the cursor by
                            // reference, so it can read and step over continuation records, along
                            // with the current preAuth.
                            ExtractOrderTenderCreditCardBoxcar(array, ref i, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_GIFTCARD:
                        {
                            var boxcar = new ORDERGIFTCARD(pointerToBoxcar);
                            var payment = FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);
                            if (payment == null)
                                break;
                            // ExtractGiftCardData gets i by reference and the record's encryption
                            // seed. The masked number is assigned after it returns, so it replaces
                            // any MaskedCardNumber the helper set.
                            payment.GiftCardData = ExtractGiftCardData(array, ref i, boxcar.encryption_seed);
                            payment.GiftCardData.MaskedCardNumber = boxcar.masked_card_num;
                            break;
                        }
                        // ORDER_TXSTATE records make no change to the order.
                        case BoxcarType.ORDER_TXSTATE:
                            break;
                        case BoxcarType.ORDER_GA1:
                        {
                            var boxcar = new ORDERGA1(pointerToBoxcar);
                            AddGenericAuthDataToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_GA2:
                        {
                            var boxcar = new ORDERGA2(pointerToBoxcar);
                            AddGenericAuth2DataToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_RECEIPTW:
                        {
                            var boxcar = new ORDERRECEIPTW(pointerToBoxcar);
                            // Wide and narrow receipt records append to the same builder, so text
                            // from both kinds is joined in array order.
                            receiptTextBuilder.Append(boxcar.receipt_text);
                            break;
                        }
                        case BoxcarType.ORDER_RECEIPT:
                        {
                            var boxcar = new ORDERRECEIPT(pointerToBoxcar);
                            receiptTextBuilder.Append(boxcar.receipt_text);
                            break;
                        }
                        case BoxcarType.ORDER_SIGCAPHDR:
                        {
                            // Here i is passed by value, so the signature helper cannot move the
                            // loop cursor; the loop steps just one record past this header.
                            ExtractTenderSignature(array, i, order);
                            break;
                        }
                        case BoxcarType.PAYINFO1:
                        {
                            var boxcar = new ORDERPAYINFO1(pointerToBoxcar);
                            // This helper, like the room, posting, account, promotion, voucher,
                            // patron and invoice helpers below, receives the order and the current
                            // preAuth value, so what it does depends on whether an OL_AUTH record
                            // is still pending at this point.
                            AddRemainingBalanceToPayment(boxcar, order, preAuth);
                            break;
                        }
                        // OL_ORIGACNT_AND_OL_MODDISCS records make no change to the order.
                        case BoxcarType.OL_ORIGACNT_AND_OL_MODDISCS:
                            break;
                        case BoxcarType.ORDER_ROOM:
                        {
                            var boxcar = new ORDERROOM(pointerToBoxcar);
                            AddRoomNumberToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_COUP:
                        {
                            var boxcar = new ORDERCOUPON(pointerToBoxcar);
                            // The coupon fields are copied only when a payment matches pay_index;
                            // otherwise the whole record is dropped.
                            var payment = FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);
                            if (payment == null)
                                break;
                            payment.CouponQuantity = boxcar.coup_qty;
                            payment.CouponId = (int)boxcar.coup_id;
                            payment.AccountNumber = boxcar.account_number;
                            payment.CouponName = boxcar.name;
                            break;
                        }
                        case BoxcarType.ORDER_POST:
                        {
                            var boxcar = new ORDERPOST(pointerToBoxcar);
                            AddPostingAccountToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_ACNT:
                        {
                            var boxcar = new ORDERACNT(pointerToBoxcar);
                            AddAccountNumberToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_ACNT_NAME:
                        {
                            var boxcar = new ORDERNAME(pointerToBoxcar);
                            AddAccountNameToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_VNDRTXID:
                            var vendortransactionidorder = new ORDERVNDRTXID(pointerToBoxcar);
                            // Unlike most payment helpers, this one also receives the array and
                            // the cursor by reference, so it can move past following records.
                            AddVendorTransactionIdToPayment(vendortransactionidorder, array, ref i, order, preAuth);
                            break;
                        case BoxcarType.ORDER_PROMOHDR:
                        {
                            var boxcar = new ORDERPROMOHDR(pointerToBoxcar);
                            AddPromotionInfoToPayment(boxcar, order, preAuth);
                            break;
                        }
                        // ORDER_PROMOITEM records make no change to the order.
                        case BoxcarType.ORDER_PROMOITEM:
                            break;
                        case BoxcarType.ORDER_PROMONAME:
                        {
                            var boxcar = new ORDERPROMONAME(pointerToBoxcar);
                            AddPromotionNameToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_VOUCHER_ID:
                        {
                            var boxcar = new ORDERVOUCHERID(pointerToBoxcar);
                            AddVoucherIdToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_VOUCHER_DESC:
                        {
                            var boxcar = new ORDERVOUCHERDESC(pointerToBoxcar);
                            AddVoucherDescriptionToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_VOUCHER_NAME:
                        {
                            var boxcar = new ORDERVOUCHERNAME(pointerToBoxcar);
                            AddVoucherNameToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.OL_PATRONID:
                        {
                            var boxcar = new ORDERPATRONID(pointerToBoxcar);
                            AddPatronIdToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.OL_ENGAGE_ACCURAL_TXN_ID:
                        {
                            var boxcar = new ORDERENGAGEACCRUAL(pointerToBoxcar);
                            // The loyalty data is created when missing, so an accrual id can be
                            // stored even when no loyalty check record came first.
                            if (order.LoyaltyData == null)
                                order.LoyaltyData = new OrderLoyaltyData();
                            order.LoyaltyData.AccrualTransactionId = boxcar.engage_accrual_txn_id;
                            break;
                        }
                        case BoxcarType.ORDER_GRAT:
                        {
                            var boxcar = new ORDERGRAT(pointerToBoxcar);
                            // Both gratuity helpers take i by reference and can step over records
                            // they consume.
                            ExtractOrderGratuityBoxcar(boxcar, array, ref i, order);
                            break;
                        }
                        case BoxcarType.ORDER_GRATX:
                        {
                            var boxcar = new ORDERGRATX(pointerToBoxcar);
                            ExtractOrderGratuityXBoxcar(boxcar, array, ref i, order);
                            break;
                        }
                        case BoxcarType.ORDER_EMPTIPGRAT:
                        {
                            var boxcar = new ORDEREMPTIPGRAT(pointerToBoxcar);
                            // One entry is added per record and nothing is merged, so an employee
                            // with several records ends up with several entries.
                            order.EmployeeTipGratuities.Add(new EmployeeTipGratuity
                            {
                                EmployeeId = boxcar.iEmpId,
                                TipAmount = boxcar.iTipAmt,
                                ServiceChargeAmount = boxcar.iSvcChgAmt,
                                GratuityAmount = boxcar.iGratAmt
                            });
                            break;
                        }
                        case BoxcarType.OL_GUESTINFO_ID:
                        {
                            var boxcar = new ORDERGUESTID(pointerToBoxcar);
                            // Each guest record creates GuestInfo when missing, so the guest id,
                            // name and tier can arrive in any order.
                            if (order.GuestInfo == null)
                                order.GuestInfo = new GuestInfo();
                            order.GuestInfo.Id = boxcar.guest_id;
                            break;
                        }
                        case BoxcarType.OL_GUESTINFO_NAME:
                        {
                            if (order.GuestInfo == null)
                                order.GuestInfo = new GuestInfo();
                            var boxcar = new ORDERGUESTINFO_NAME(pointerToBoxcar);
                            // The name is appended, so several name records build one longer name.
                            // A DeliveryCustName unicode record read afterwards replaces the whole
                            // name.
                            order.GuestInfo.Name += boxcar.guest_name;
                            break;
                        }
                        case BoxcarType.OL_GUESTTIER:
                        {
                            if (order.GuestInfo == null)
                                order.GuestInfo = new GuestInfo();
                            var boxcar = new ORDERGUESTTIER(pointerToBoxcar);
                            order.GuestInfo.Tier = boxcar.guest_tier;
                            break;
                        }
                        case BoxcarType.ORDER_TAG:
                        {
                            var boxcar = new ORDERTAG(pointerToBoxcar);
                            // A later ORDER_TAG record replaces the tag data from an earlier one.
                            order.TagData = boxcar.tag_data;
                            break;
                        }
                        case BoxcarType.ORDER_INVOICEID:
                        {
                            var boxcar = new ORDERINVOICEID(pointerToBoxcar);
                            AddInvoiceIdToPayment(boxcar, order, preAuth);
                            break;
                        }
                        case BoxcarType.ORDER_ITEMVAT:
                        {
                            var boxcar = new ORDERITEMVAT(pointerToBoxcar);
                            // VAT records are matched to items by position, using the item count
                            // at that moment. For example, with 3 items and 4 ORDER_ITEMVAT
                            // records, items 0, 1 and 2 each receive one entry and the fourth
                            // record is dropped.
                            if (itemCounter <= (order.Items.Count - 1))
                                order.Items[itemCounter++].Taxes.Add(new EntityTaxData
                                {
                                    TaxId = boxcar.iTaxId,
                                    ReceivedAmount = boxcar.dSalesAmt,
                                    TaxAmount = boxcar.dTaxAmt,
                                    DiscountAmount = boxcar.dDiscAmt
                                });
                            break;
                        }
                        case BoxcarType.ORDER_REVVAT:
                        {
                            var boxcar = new ORDERREVVAT(pointerToBoxcar);
                            // Revenue VAT is matched by iRevCatId against revenue categories
                            // already read; a record whose category is not on the order yet is
                            // dropped, so ORDER_REVENUE records must come first.
                            var revCat = order.Revenues.FirstOrDefault(r => r.Id == boxcar.iRevCatId);
                            if (revCat == null)
                                break;
                            revCat.Taxes.Add(new RevenueTaxData
                            {
                                DiscountAmount = boxcar.dDiscAmt,
                                RevenueAmount = boxcar.dSalesAmt,
                                TaxAmount = boxcar.dTaxAmt,
                                TaxId = boxcar.iTaxId
                            });
                            break;
                        }
                        case BoxcarType.ORDER_GRATVAT:
                        {
                            var boxcar = new ORDERGRATVAT(pointerToBoxcar);
                            // IsServiceCharge decides which list is searched for iGratId; an id
                            // found only in the other list does not match, and the record is
                            // dropped.
                            var gratuity = boxcar.IsServiceCharge ? order.ServiceCharges.FirstOrDefault(g => g.Id == boxcar.iGratId) : order.Gratuities.FirstOrDefault(g => g.Id == boxcar.iGratId);
                            if (gratuity == null)
                                break;
                            gratuity.Taxes.Add(new EntityTaxData
                            {
                                ReceivedAmount = boxcar.dGratAmt,
                                TaxAmount = boxcar.dTaxAmt,
                                TaxId = boxcar.iTaxId
                            });
                            break;
                        }
                        case BoxcarType.ORDER_TAXVAT:
                        {
                            var boxcar = new ORDERTAXVAT(pointerToBoxcar);
                            // VAT totals overwrite the tax's four VAT fields, so a second record
                            // for the same tax id replaces the first; a tax id not yet on the
                            // order is ignored.
                            var tax = order.Taxes.FirstOrDefault(t => t.Id == boxcar.iTaxId);
                            if (tax == null)
                                break;
                            tax.VatDiscountAmount = boxcar.dDiscAmt;
                            tax.VatGratuityAmount = boxcar.dGratAmt;
                            tax.VatGrossRevenueAmount = boxcar.dSalesAmt;
                            tax.VatTaxAmount = boxcar.dTaxAmt;
                            break;
                        }
                        case BoxcarType.OL_RTP_CARD:
                        {
                            // The RTP card record is read through the ORDERGIFTCARD layout. A new
                            // GiftCardData replaces anything the payment already held, and then
                            // ExtractResortCardData, which can move i, receives the record and the
                            // payment.
                            var boxcar = new ORDERGIFTCARD(pointerToBoxcar);
                            var payment = FindPaymentFromProperOrderPaymentCollection(boxcar.pay_index, order, preAuth);
                            if (payment == null)
                                break;
                            payment.GiftCardData = new GiftCardData
                            {
                                MaskedCardNumber = boxcar.masked_card_num,
                                SaleAmount = boxcar.sale_amount,
                                IsRecharge = boxcar.recharge_flag,
                                IsCashout = boxcar.cashout_flag,
                                IsReturn = boxcar.return_flag,
                                IsSale = boxcar.sale_flag,
                                IsSupportauth = boxcar.support_auth,
                                IsSVS = boxcar.is_svs,
                            };
                            payment.ResortCardData = ExtractResortCardData(array, ref i, boxcar, payment);
                            break;
                        }
                        // The accounts-receivable, tax-invoice and order-receipt numbers are plain
                        // assignments, so the last record of each kind wins.
                        case BoxcarType.ORDER_ARNUMBER:
                        {
                            var boxcar = new ORDERARNUMBER(pointerToBoxcar);
                            order.AccountsReceivableNumber = boxcar.ar_number;
                            break;
                        }
                        case BoxcarType.ORDER_TINUMBER:
                        {
                            var boxcar = new ORDERTINUMBER(pointerToBoxcar);
                            order.TaxInvoiceNumber = boxcar.ti_number;
                            break;
                        }
                        case BoxcarType.ORDER_ORNUMBER:
                        {
                            var boxcar = new ORDERORNUMBER(pointerToBoxcar);
                            order.OrderReceiptNumber = boxcar.or_number;
                            break;
                        }
                        case BoxcarType.OL_ANSIDATA:
                        {
                            var boxcar = new ORDERANSIDATA(pointerToBoxcar);
                            // The text type picks the destination. Delivery phone and postal code
                            // are read by a helper that can span records through ref i, while the
                            // inquiry account number and fiscal error come straight from this
                            // record's ansi_data; any other type is ignored.
                            switch (boxcar.Type)
                            {
                                case AnsiTextType.DeliveryPhone:
                                    order.DeliveryInfo = order.DeliveryInfo ?? new OrderDeliveryInfo();
                                    order.DeliveryInfo.Phone = ExtractAnsiDataBoxcar(array, AnsiTextType.DeliveryPhone, ref i);
                                    break;
                                case AnsiTextType.DeliveryPostalCode:
                                    order.DeliveryInfo = order.DeliveryInfo ?? new OrderDeliveryInfo();
                                    order.DeliveryInfo.PostalCode = ExtractAnsiDataBoxcar(array, AnsiTextType.DeliveryPostalCode, ref i);
                                    break;
                                case AnsiTextType.InquiryAuthAccountNumber:
                                    // For this type, object_index is used as the payment index in
                                    // the lookup.
                                    var payment = FindPaymentFromProperOrderPaymentCollection(boxcar.object_index, order, preAuth);
                                    if (payment != null)
                                        payment.InquiryAccountNumber = boxcar.ansi_data;
                                    break;
                                case AnsiTextType.FiscalError:
                                    // A fiscal error record replaces any earlier one, built from
                                    // object_index and ansi_data.
                                    order.FiscalError = new SystemFiscalError(boxcar.object_index, boxcar.ansi_data);
                                    break;
                            }
                            break;
                        }
                        case BoxcarType.OL_UNICODEDATA:
                        {
                            var boxcar = new ORDERUNICODEDATA(pointerToBoxcar);
                            // Every handled unicode type is read through the helper with i by
                            // reference, and each branch creates DeliveryInfo or GuestInfo when
                            // missing; any type not listed is ignored.
                            switch (boxcar.Type)
                            {
                                case UnicodeTextType.DeliveryAddress:
                                    order.DeliveryInfo = order.DeliveryInfo ?? new OrderDeliveryInfo();
                                    order.DeliveryInfo.Address = ExtractUnicodeDataBoxcar(array, UnicodeTextType.DeliveryAddress, ref i);
                                    break;
                                case UnicodeTextType.DeliveryPickUpTime:
                                    order.DeliveryInfo = order.DeliveryInfo ?? new OrderDeliveryInfo();
                                    order.DeliveryInfo.PickUpTime = ExtractUnicodeDataBoxcar(array, UnicodeTextType.DeliveryPickUpTime, ref i);
                                    break;
                                case UnicodeTextType.DeliveryCustName:
                                    order.GuestInfo = order.GuestInfo ?? new GuestInfo();
                                    // This is an assignment, not an append: it replaces a name
                                    // built from earlier OL_GUESTINFO_NAME records, and name
                                    // records read afterwards append to it.
                                    order.GuestInfo.Name = ExtractUnicodeDataBoxcar(array, UnicodeTextType.DeliveryCustName, ref i);
                                    break;
                                case UnicodeTextType.DeliveryCutleryInfo:
                                    order.DeliveryInfo = order.DeliveryInfo ?? new OrderDeliveryInfo();
                                    order.DeliveryInfo.Cutlery = ExtractUnicodeDataBoxcar(array, UnicodeTextType.DeliveryCutleryInfo, ref i);
                                    break;
                                case UnicodeTextType.DeliveryType:
                                    order.DeliveryInfo = order.DeliveryInfo ?? new OrderDeliveryInfo();
                                    order.DeliveryInfo.Type = ExtractUnicodeDataBoxcar(array, UnicodeTextType.DeliveryType, ref i);
                                    break;
                            }
                            break;
                        }
                        default:
                            break;
                    }
                }
            }
            finally
            {
                // Frees the handle only when Alloc succeeded. This runs both on normal exit and
                // when a helper or the Guid parse throws, so the array is not left pinned once the
                // method returns.
                if (arrayHandle.IsAllocated) arrayHandle.Free();
            }

            // For example, an ORDER_AMOUNT tip of 500 and payments with tips of 200 and 100 give
            // an open tip of 200. With no payments it is the whole running tip; with no
            // ORDER_AMOUNT record it is zero minus the payment tips.
            order.OpenTipAmount = runningTip - order.Payments.Sum(p => p.TipAmount);
            // Ends up as an empty string when no receipt record was read.
            order.ReceiptText = receiptTextBuilder.ToString();

            // .. A couple of data clean up processes
            var itemLevelDiscountIds = order.Discounts.Select(d => d.Id).ToList();
            foreach (var orderItem in order.Items)
            {
                // A new list is built instead of removing entries from the collection being
                // enumerated.
                var remainingDiscounts = new List<ItemDiscountData>();
                foreach (var discount in orderItem.ItemLevelDiscountAmounts)
                {
                    // For example, with order discounts 7 and 12 and item discounts 7 and 9,
                    // discount 7 moves to CheckLevelDiscountAmounts, taking the EmployeeId of
                    // order discount 7, and discount 9 stays at item level.
                    if (itemLevelDiscountIds.Contains((int)discount.DiscountId))
                    {
                        // When several order discounts share this id, the EmployeeId of the
                        // earliest one is copied.
                        discount.EmployeeId = order.Discounts.First(i => i.Id == discount.DiscountId).EmployeeId;
                        orderItem.CheckLevelDiscountAmounts.Add(discount);
                    }
                    else
                    {
                        remainingDiscounts.Add(discount);
                    }
                }
                // The item-level list now holds only the unmatched discounts; an item with no
                // matches keeps the same entries in a new list.
                orderItem.ItemLevelDiscountAmounts = remainingDiscounts;
            }
            return order;
        }
    }
}
