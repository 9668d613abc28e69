/*
 * Serializes an order's pre-authorizations and payments into one MemoryStream as a sequence of
 * typed binary records (boxcars), most of them tagged with a byte pay index.
 * CreateOrderTenderBoxcars is the entry point. It writes each pre-authorization through
 * WritePreAuthBoxcars, then the guest info, then a run of common tender records for each payment,
 * followed by records specific to the tender class. Which class helpers run depends on the payment
 * type, the pre-authorization account type and the verification code. Every helper appends to the
 * same stream, so the order of the records follows the order of the calls. Card numbers are masked
 * for display and also encrypted with a seed. Several helpers throw ArgumentNullException when
 * their data object is missing, which leaves the stream partly written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DalveRio.Common.Utilities.InfoCryptUtility;
using DalveRio.Pos.Terminal.Transactions.Financial;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
	public partial class OrderBoxcarSerializer: DalveRio.Pos.Terminal.Transactions.ITransactionSerializer<Order>
	{
		/// <summary>
		/// Writes every record for one pre-authorization, each keyed by sequenceId cast to byte.
		/// The order is: the auth record, an optional surcharge record, then room, account,
		/// posting, name and original-account records, then records chosen by account type, then
		/// records chosen by verification code, and finally pay info, the GUIDs and any extra info.
		/// </summary>
		private static void WritePreAuthBoxcars(PaymentPreAuthorization aPreAuth, int sequenceId, MemoryStream boxcarStream)
		{
			var payment = aPreAuth.Payment;

			// The (true) constructor argument builds this record. verify_code and tender_class_id
			// both take aPreAuth.Class, and pre_auth is always set true on this path.
			var orderAuth = new ORDERAUTH(true)
			{
				seq_id = (byte)sequenceId,
				tender_id = (byte)payment.TenderId,
				verify_code = (byte)aPreAuth.Class,
				tender_class_id = (sbyte)aPreAuth.Class,
				pre_auth = true,
				account_type = (byte)aPreAuth.Type,
				amt_current_auth = aPreAuth.CurrentAuthAmount,
				amt_max_auth = aPreAuth.MaximumAuthAmount,
				amt_tpg_auth = aPreAuth.TpgAuthAmount,
				last_amt_authed = aPreAuth.LastAuthAmount,
				tip_amt = aPreAuth.TipAmount,
				hostCapture_flag = aPreAuth.IsHostCapture,
				tender_verify_code = payment.VerificationCodeId
			};

			orderAuth.CopyToMemoryStream(boxcarStream);
			
			// ORDERAUTH2 is written only when the surcharge is nonzero, so a reader of the stream
			// cannot count on it following every ORDERAUTH.
			if (aPreAuth.SurchargeAmount != 0)
			{
				var orderAuth2 = new ORDERAUTH2 {SurchargeAmount = aPreAuth.SurchargeAmount };
				orderAuth2.CopyToMemoryStream(boxcarStream);
			}

			var orderRoom = new ORDERROOM
			{
				pay_index = (byte)sequenceId,
				room_num = payment.RoomNumber
			};
			orderRoom.CopyToMemoryStream(boxcarStream);

			// For resort card payments, the account, posting and original-account records all
			// carry the masked resort card number instead of the payment's own fields. Any other
			// tender writes the original-account record with a null account.
			var orderAccount = new ORDERACNT
			{
				pay_index = (byte)sequenceId,
				auth_acnt = payment.PaymentType == TenderClass.ResortCard ? MaskCardNumber(payment.ResortCardData.CardNumber) : payment.AccountNumber
			};
			orderAccount.CopyToMemoryStream(boxcarStream);

			var orderPost = new ORDERPOST
			{
				pay_index = (byte)sequenceId,
				auth_post = payment.PaymentType == TenderClass.ResortCard ? MaskCardNumber(payment.ResortCardData.CardNumber) : payment.PostingAccount
			};
			orderPost.CopyToMemoryStream(boxcarStream);

			var orderName = new ORDERNAME
			{
				pay_index = (byte)sequenceId,
				auth_name = payment.AccountName
			};
			orderName.CopyToMemoryStream(boxcarStream);

			var orderOriginalAccount = new ORDERORIGACNT
			{
				pay_index = (byte)sequenceId,
				auth_acnt = payment.PaymentType == TenderClass.ResortCard ? MaskCardNumber(payment.ResortCardData.CardNumber) : null
			};
			orderOriginalAccount.CopyToMemoryStream(boxcarStream);

			// General, Cash, CCProcessing and GiftTender add no records here. Any account type
			// without a case also adds none.
			switch (aPreAuth.Type)
			{
				case PaymentAccountType.General:
				case PaymentAccountType.Cash:
				case PaymentAccountType.CCProcessing:
					{
						break;
					}

				case PaymentAccountType.GenericAuthorization:
					{
						CreateGeneralAuthTenderBoxcars(payment, (byte)sequenceId, boxcarStream);
						break;
					}

				case PaymentAccountType.CreditCard:
					{
						// This path passes the pre-authorization to the credit card helper,
						// whereas the payment loop passes null.
						CreateCreditCardTenderBoxcars(payment, (byte)sequenceId, boxcarStream, aPreAuth);
						break;
					}

				case PaymentAccountType.GiftTender:
					{
						break;
					}

				case PaymentAccountType.Coupon:
					{
						var orderCoupon = new ORDERCOUPON
						{
							pay_index = (byte) sequenceId,
							coup_qty = payment.CouponQuantity,
							coup_id = (short) payment.CouponId,
							account_number = payment.AccountNumber,
							name = payment.CouponName,
						};
						orderCoupon.CopyToMemoryStream(boxcarStream);
						break;
					}

				case PaymentAccountType.GiftCard: //T_T_Gift_Card
					{
						CreateGiftCardTenderBoxcars(payment, (byte)sequenceId, boxcarStream);
						break;
					}

				case PaymentAccountType.ResortCard:
					{
						CreateResortCardTenderBoxcars(payment, (byte)sequenceId, boxcarStream);
						break;
					}

				// The vendor transaction id is written only when it is nonempty. The promotion and
				// voucher records depend on LoyaltyData being present, and that check matters
				// because CreateLoyaltyPromotionBoxcars throws on null LoyaltyData.
				case PaymentAccountType.LoyaltyTender:
					{
						if (!string.IsNullOrEmpty(payment.VendorTransactionId))
							ORDERVNDRTXID.Create(boxcarStream, (byte)sequenceId, payment.VendorTransactionId);

						if (payment.LoyaltyData != null)
						{
							CreateLoyaltyPromotionBoxcars(payment, (byte)sequenceId, boxcarStream);
							if (!string.IsNullOrEmpty(payment.LoyaltyData.VoucherId))
							{
								var orderVoucherId = new ORDERVOUCHERID
								{
									pay_index = (byte)sequenceId,
									voucher_id = payment.LoyaltyData.VoucherId
								};
								orderVoucherId.CopyToMemoryStream(boxcarStream);
							}

							if (!string.IsNullOrEmpty(payment.LoyaltyData.VoucherDescription))
							{
								var orderVoucherDescription = new ORDERVOUCHERDESC
								{
									pay_index = (byte)sequenceId,
									voucher_description = payment.LoyaltyData.VoucherDescription
								};
								orderVoucherDescription.CopyToMemoryStream(boxcarStream);
							}
						}
						break;
					}
			}

			// This switch is independent of the account type switch above. A pre-authorization can
			// therefore get both a type-specific set and a wallet or Engage set of records.
			switch (payment.VerificationCodeId)
			{
				case (byte)TenderVerificationCodeId.LoyaltyNamedWallet: // Loyalty Outbound Call Stored Value Management to get initial vlaue
				case (byte)TenderVerificationCodeId.LoyaltyAnonymousWallet: // Loyalty Outbound Call Stored Value Management to get initial vlaue
					CreateWalletTenderBoxcars(payment, (byte)sequenceId, boxcarStream);
					break;

				case (byte)TenderVerificationCodeId.EngageTenderTypeAccount: // Engage external tasks
				case (byte)TenderVerificationCodeId.EngageTenderTypeVoucher: // Engage external tasks
					CreateEngageBoxcars(payment, (byte)sequenceId, boxcarStream);
					break;
			}

			// For a pre-authorization, max_auth_amt takes the maximum authorized amount. The
			// payment loop puts the payment amount in this field.
			var orderPaymentInfo = new ORDERPAYINFO1
			{
				pay_index = (byte)sequenceId,
				max_auth_amt = aPreAuth.MaximumAuthAmount,
				remaining_balance = aPreAuth.RemainingBalance
			};
			orderPaymentInfo.CopyToMemoryStream(boxcarStream);

			// The same record object is reused. After the tender GUID is written, its type is
			// switched to the associated-GUID type and it is written again, so both records share
			// this pay index.
			var orderTenderGUId = new ORDERTENDERGUID { pay_index = (byte)sequenceId };
			orderTenderGUId.SetGuid(payment.TenderGuid);
			orderTenderGUId.CopyToMemoryStream(boxcarStream);

			if (payment.AssociatedTenderGuid.HasValue)
			{
				orderTenderGUId.ItsType = BoxcarType.ORDER_TENDER_ASSOCGUID;
				orderTenderGUId.SetGuid(payment.AssociatedTenderGuid.Value);
				orderTenderGUId.CopyToMemoryStream(boxcarStream);
			}

			if (!string.IsNullOrEmpty(payment.ExtraInfo))
			{
				var orderTenderInfo = new ORDERTENDINFO
				{
					pay_index = (byte)sequenceId,
					adtl_info = payment.ExtraInfo,
				};
				orderTenderInfo.CopyToMemoryStream(boxcarStream);
			}
		}

		/// <summary>
		/// Entry point for the tender section of an order. Pre-authorization sequence ids count up
		/// from 1, or from 101 when the order also has payments, while payments use their
		/// zero-based list index. Example: with 2 payments and 3 pre-auths, the pre-auths get 101,
		/// 102 and 103 and the payments get 0 and 1. With no payments, the 3 pre-auths get 1, 2 and
		/// 3.
		/// </summary>
		private static void CreateOrderTenderBoxcars(Order order, MemoryStream boxcarStream)
		{
			if (order.PreAuthorizations.Count > 0)
			{
				int sequenceId = 0;

				if (order.Payments.Count > 0)
					sequenceId += 100;

				foreach (PaymentPreAuthorization aPreAuth in order.PreAuthorizations)
				{
					sequenceId++;
					WritePreAuthBoxcars(aPreAuth, sequenceId, boxcarStream);
				}
			}

			// Guest info is written after all pre-authorization records and before any payment
			// record.
			CreateGuestInfoBoxcars(order, boxcarStream);

			for (int index = 0; index < order.Payments.Count; ++index)
			{
				var payment = order.Payments[index];

				// The main tender record opens each payment's run of records and sets no pay_index
				// here. Irs_non_allocable_flag holds the inverse of IsIRSAllocable, and the
				// numeric ids and scales are narrowed to byte.
				var orderTender = new ORDERTENDER
				{
					tc_id = (byte)payment.TenderId,
					amt = payment.PaymentAmount,
					auth_verify_code = payment.VerificationCodeId,
					auth_verify_status = (byte)payment.VerifyStatus,
					breakage = payment.BreakageAmount,
					change = payment.ChangeAmount,
					tc_id_change = (byte)payment.ChangeId,
					tip = payment.TipAmount,
					curr_amt = payment.CurrencyAmount,
					curr_dec_places = (byte)payment.CurrencyDecimalPrecision,
					curr_exchange_factor = payment.CurrencyExchangeFactor,
					curr_exchange_scale = (byte)payment.CurrencyExchangeScale,
					IsComp_flag = payment.IsCompTender,
					IsCreditableTender_flag = payment.IsCreditTender,
					Post_pms_flag = payment.IsPostToPms,
					tn_post_site_id = (byte)payment.PmsSiteId,
					Irs_non_allocable_flag = !payment.IsIRSAllocable,
					Split_tax_removed_flag = payment.IsSplitTaxRemoved,
					auto_remove_tax_flag = payment.IsAutoRemoveTax,
					Host_capture_flag = payment.IsHostCapture,
				};

				// The eight PMS posting-system flags are set by their position, 1 through 8,
				// before the record is written.
				orderTender.SetPmsSystemFlag(1, payment.PmsPostSystem1);
				orderTender.SetPmsSystemFlag(2, payment.PmsPostSystem2);
				orderTender.SetPmsSystemFlag(3, payment.PmsPostSystem3);
				orderTender.SetPmsSystemFlag(4, payment.PmsPostSystem4);
				orderTender.SetPmsSystemFlag(5, payment.PmsPostSystem5);
				orderTender.SetPmsSystemFlag(6, payment.PmsPostSystem6);
				orderTender.SetPmsSystemFlag(7, payment.PmsPostSystem7);
				orderTender.SetPmsSystemFlag(8, payment.PmsPostSystem8);
				orderTender.CopyToMemoryStream(boxcarStream);

				// pay_index is zero-based while tender_index is one-based, so payment 0 is written
				// with tender_index 1.
				var orderTenderAcctInfo = new ORDERTENDER2
				{
					pay_index = (byte)index,
					card_present_flag = payment.IsCardPresent,

					dest_property = payment.DestinationProperty,
					src_property = payment.SourceProperty,
					tender_index = (byte)(index + 1),
					surcharge_amt = payment.SurchargeAmount
				};

				// Only the first true flag counts: 1 for accounts receivable, 2 for tax invoice, 3
				// for order receipt. When none is set, ar_ti_flag keeps its default. The number
				// records further down follow the same precedence.
				if (payment.IsAccountsReceivable)
					orderTenderAcctInfo.ar_ti_flag = 1;
				else if (payment.IsTaxInvoice)
					orderTenderAcctInfo.ar_ti_flag = 2;
				else if (payment.IsOrderReceipt)
					orderTenderAcctInfo.ar_ti_flag = 3;
				
				orderTenderAcctInfo.CopyToMemoryStream(boxcarStream);
				
				// For payments, max_auth_amt carries the payment amount itself.
				var orderPaymentInfo = new ORDERPAYINFO1
				{
					pay_index = (byte)index,
					max_auth_amt = payment.PaymentAmount,
					remaining_balance = payment.RemainingBalance
				};
				orderPaymentInfo.CopyToMemoryStream(boxcarStream);

				var orderTenderGUId = new ORDERTENDERGUID {pay_index = (byte)index};
				orderTenderGUId.SetGuid(payment.TenderGuid);
				orderTenderGUId.CopyToMemoryStream(boxcarStream);

				if (payment.AssociatedTenderGuid.HasValue)
				{
					var orderTenderAssociatedGuid = new ORDERTENDERGUID
					{
						ItsType = BoxcarType.ORDER_TENDER_ASSOCGUID,
						pay_index = (byte)index
					};
					orderTenderAssociatedGuid.SetGuid(payment.AssociatedTenderGuid.Value);
					orderTenderAssociatedGuid.CopyToMemoryStream(boxcarStream);
				}

				if (!string.IsNullOrEmpty(payment.ExtraInfo))
				{
					var orderTenderInfo = new ORDERTENDINFO
					{
						pay_index = (byte)index,
						adtl_info = payment.ExtraInfo,
					};
					orderTenderInfo.CopyToMemoryStream(boxcarStream);
				}
				
				// Class-specific records follow the common ones. CCProcessing and CreditCard both
				// use the credit card helper with no pre-authorization. Loyalty branches again on
				// the verification code, and codes without a case add nothing. Pms and RsvnTender
				// share one helper. The default branch handles only the two wallet verification
				// codes.
				switch (payment.PaymentType)
				{
					case TenderClass.General:
						break;

					case TenderClass.CCProcessing:
						CreateCreditCardTenderBoxcars(payment, (byte)index, boxcarStream, null);
						break;
					
					case TenderClass.GenericAuthorization:
						CreateGeneralAuthTenderBoxcars(payment, (byte)index, boxcarStream);
						break;
					
					case TenderClass.Loyalty:
						switch (payment.VerificationCodeId)
						{
							case (byte)TenderVerificationCodeId.LoyaltyPromotion:
								CreateLoyaltyPromotionBoxcars(payment, (byte)index, boxcarStream);
								CreateLoyaltyPromotionAccountBoxcars(payment, (byte)index, boxcarStream);
								break;

							// The three casino promotion codes and CasinoManagement all go to the
							// casino helper.
							case (byte)TenderVerificationCodeId.LoyaltyPromotionForCasino1: // 97 Loyalty Promo for Wallet Feature 1 process
							case (byte)TenderVerificationCodeId.LoyaltyPromotionForCasino2:	// 98 Loyalty Promo for Wallet Feature 2 process
							case (byte)TenderVerificationCodeId.LoyaltyPromotionForCasino3:	// 99 Loyalty Promo for Wallet Feature 3 process
							case (byte)TenderVerificationCodeId.CasinoManagement:			// 238 Casino Management of class 14
								CreateCasinoManagementBoxcars(payment, (byte)index, boxcarStream);
								break;

							case (byte)TenderVerificationCodeId.EngageTenderTypeAccount: // Engage external tasks
							case (byte)TenderVerificationCodeId.EngageTenderTypeVoucher: // Engage external tasks
								CreateEngageBoxcars(payment, (byte)index, boxcarStream);
								break;
						}
						break;

					case TenderClass.Pms:
					case TenderClass.RsvnTender:
						CreatePmsTenderBoxcars(payment, (byte)index, boxcarStream);
						break;

					case TenderClass.CreditCard:
						CreateCreditCardTenderBoxcars(payment, (byte)index, boxcarStream, null);
						break;

					case TenderClass.ResortCard:
						CreateResortCardTenderBoxcars(payment, (byte)index, boxcarStream);
						break;

					case TenderClass.GiftCard: //T_T_Gift_Card
						CreateGiftCardTenderBoxcars(payment, (byte)index, boxcarStream);
						break;

					case TenderClass.Coupon:
						// The coupon record gets its pay index through the constructor here,
						// whereas the pre-authorization path sets pay_index in the initializer.
						var orderCoupon = new ORDERCOUPON((byte)index)
						{
							coup_id = (short)payment.CouponId,
							coup_qty = payment.CouponQuantity,
							account_number = payment.AccountNumber,
							name = payment.CouponName,
						};
						orderCoupon.CopyToMemoryStream(boxcarStream);
						break;
						
					default:
					    switch (payment.VerificationCodeId)
					    {
						    case (byte)TenderVerificationCodeId.LoyaltyNamedWallet: // Named Wallet External CSM
						    case (byte)TenderVerificationCodeId.LoyaltyAnonymousWallet: // Anonymous Wallet External CSM
							    CreateWalletTenderBoxcars(payment, (byte)index, boxcarStream);
						        break;
					    }
						break;
				}
				
				// These number records carry no pay index and take their number from the order.
				// Each flagged payment therefore writes the same order-level number again.
				if (payment.IsAccountsReceivable)
				{
					var orderArNumber = new ORDERARNUMBER
					{
						ar_number = order.AccountsReceivableNumber
					};
					orderArNumber.CopyToMemoryStream(boxcarStream);
				}
				else if (payment.IsTaxInvoice)
				{
					var orderTiNumber = new ORDERTINUMBER
					{
						ti_number = order.TaxInvoiceNumber
					};
					orderTiNumber.CopyToMemoryStream(boxcarStream);
				}
				else if(payment.IsOrderReceipt)
				{
					var orderOrNumber = new ORDERORNUMBER
					{
						or_number = order.OrderReceiptNumber
					};
					orderOrNumber.CopyToMemoryStream(boxcarStream);
				}

				// A payment without a signature ends here. Every other record for this payment has
				// already been written, so continue skips only the signature records.
				if (payment.Signature == null)
					continue;

				// xy_count is the signature byte length divided by 4 and rounded up. Decimal
				// division keeps the fraction: 70 bytes gives 17.5, which becomes 18.
				var xyCount = (ushort)Math.Ceiling(payment.Signature.Length / 4.0m);

				var orderSigCapHeader = new ORDERSIGCAPHDR
				{
					pay_index = (byte)index,
					xy_count = xyCount
				};
				orderSigCapHeader.CopyToMemoryStream(boxcarStream);

				// The same 32-byte buffer is cleared for every chunk, so a short final chunk is
				// padded with zeros.
				var orderSigCapData = new ORDERSIGCAPDATA
				{
					pay_index = (byte) index,
					xy_data = new byte[32]
				};
				
				// The signature is sent in 32-byte chunks. For 70 bytes, the chunks start at 0, 32
				// and 64 and carry 32, 32 and 6 bytes. An empty array writes the header with
				// xy_count 0 and no data records.
				for (int i = 0; i < payment.Signature.Length; i += 32)
				{
					int copyableBytes = Math.Min(32, payment.Signature.Length - i);
					Array.Clear(orderSigCapData.xy_data, 0, 32);
					Array.Copy(payment.Signature, i, orderSigCapData.xy_data, 0, copyableBytes);
					orderSigCapData.CopyToMemoryStream(boxcarStream);
				}
			}
		}
		
		/// <summary>
		/// Requires GiftCardData, and throws before writing anything when it is null. It writes the
		/// gift card record, an encrypted card number record when encryption returns data, the
		/// invoice id record, and a follow-on record when that text is nonempty.
		/// </summary>
		private static void CreateGiftCardTenderBoxcars(Payment payment, byte index, MemoryStream stream)
		{
			if (payment.GiftCardData == null)
				throw new ArgumentNullException("GiftCardData is required for creating gift card related boxcars.");

			var giftCardData = payment.GiftCardData;

			var orderGiftCard = new ORDERGIFTCARD
			{
				ItsType = BoxcarType.ORDER_GIFTCARD,
				pay_index = index,
				masked_card_num = giftCardData.MaskedCardNumber,
				encryption_seed = 0,
				recharge_flag = giftCardData.IsRecharge,
				cashout_flag = giftCardData.IsCashout,
				return_flag = giftCardData.IsReturn,
				sale_flag = giftCardData.IsSale,
				sale_amount = giftCardData.SaleAmount,
				support_auth = giftCardData.IsSupportauth,
				is_svs = giftCardData.IsSVS
			};

			// The full card number, or the masked number when no full one is set, is ASCII-encoded
			// into a 32-byte zero-filled buffer. A 4-character number fills bytes 0 to 3 and
			// leaves 28 zeros.
			var cardData = new byte[32];
			var cardNumber = giftCardData.CardNumber ?? giftCardData.MaskedCardNumber;
			Buffer.BlockCopy(Encoding.ASCII.GetBytes(cardNumber), 0, cardData, 0, cardNumber.Length);
			// The out parameter writes the seed straight into the record's encryption_seed field.
			var encryptedCardData = InfoCrypt.EncryptWithSeed(cardData, out orderGiftCard.encryption_seed);

			if (encryptedCardData != null)
			{
				var profileAux = new ORDERCCAAUX3(index);
				profileAux.SetData(encryptedCardData);

				// The gift card record precedes its encrypted-data record, so both are written
				// only after encryption is known to have succeeded.
				orderGiftCard.CopyToMemoryStream(stream);
				profileAux.CopyToMemoryStream(stream);
			}
			else
			{
				// When encryption returns null, the record goes out with seed 0 and no
				// encrypted-data record follows.
				orderGiftCard.encryption_seed = 0;
				orderGiftCard.CopyToMemoryStream(stream);
			}
			
			var orderGiftData = new ORDERINVOICEID
			{
				pay_index = index,
				invoice_id = giftCardData.InvoiceId
			};
			orderGiftData.CopyToMemoryStream(stream);

			if (!string.IsNullOrEmpty(giftCardData.TransactionFollowOnData))
				ORDERFOLLOWON.Create(stream, index, giftCardData.TransactionFollowOnData);
		}

		/// <summary>
		/// Requires ResortCardData and throws when it is null. It reuses the gift card record
		/// layout with the OL_RTP_CARD type, all flags false, sale amount 0 and a masked card
		/// number. The encryption results are stored back on the payment, so this call changes the
		/// payment as well as the stream.
		/// </summary>
		private static void CreateResortCardTenderBoxcars(Payment payment, byte index, MemoryStream stream)
		{
			if (payment.ResortCardData == null)
				throw new ArgumentNullException("ResortCardData is required for creating resort management related boxcars.");

			var cardData = payment.ResortCardData;
			var orderGiftCard = new ORDERGIFTCARD
			{
				recharge_flag = false,
				cashout_flag = false,
				return_flag = false,
				ItsType = BoxcarType.OL_RTP_CARD,
				masked_card_num = MaskCardNumber(cardData.CardNumber),
				pay_index = index,
				sale_flag = false,
				sale_amount = 0
			};

			uint seed = 0;
			// Track data takes priority. A card profile with sentinel -1, the card number and both
			// tracks is serialized and encrypted. Otherwise only the card number is encrypted.
			// When neither is available, nothing is encrypted and the seed stays 0.
			if (cardData.HasTrackData)
			{
				var profile = new CCA_DATA_V2
				{
					sentinel = -1,
					card_num = cardData.CardNumber,
					track1_data = cardData.Track1,
					track2_data = cardData.Track2
				};

				payment.EncryptedCardData = InfoCrypt.EncryptWithSeed(profile.Serialize(), out seed);
			}
			else if (!string.IsNullOrEmpty(cardData.CardNumber))
			{
				// This truncation writes back to ResortCardData.CardNumber, so the stored card
				// number is shortened to 32 characters before it is zero-padded into the buffer.
				if (cardData.CardNumber.Length > 32)
					cardData.CardNumber = cardData.CardNumber.Substring(0, 32);

				var cardGiftCardnumberData = new byte[32];
				Buffer.BlockCopy(Encoding.ASCII.GetBytes(cardData.CardNumber), 0, cardGiftCardnumberData, 0, cardData.CardNumber.Length);

				payment.EncryptedCardNumber = InfoCrypt.EncryptWithSeed(cardGiftCardnumberData, out seed);
			}

			// The same seed is kept on the payment and written into the record.
			payment.EncryptionSeed = orderGiftCard.encryption_seed = seed;
			orderGiftCard.CopyToMemoryStream(stream);

			// An encrypted profile goes out as ORDERCCAAUX4, and an encrypted number alone as
			// ORDERCCAAUX3. Both values are read from the payment, so values set before this call
			// also count.
			if (payment.EncryptedCardData?.Length > 0)
			{
				ORDERCCAAUX4.Create(stream, index, payment.EncryptedCardData);
			}
			else if (payment.EncryptedCardNumber?.Length > 0)
			{
				var profileAux = new ORDERCCAAUX3(index);
				profileAux.SetData(payment.EncryptedCardNumber);
				profileAux.CopyToMemoryStream(stream);
			}

			if (payment.EncryptedCardNumber?.Length > 0)
			{
				var profileAux = new ORDERCCAAUX3(index);
				profileAux.SetData(payment.EncryptedCardNumber);
				profileAux.CopyToMemoryStream(stream);
			}

			// The transaction id and customer id records are optional and written only when their
			// strings are nonempty.
			if (!string.IsNullOrEmpty(cardData.TransactionId))
			{
				var invoiceData = new ORDERINVOICEID
				{
					invoice_id = cardData.TransactionId,
					pay_index = index
				};
				invoiceData.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(cardData.CustomerId))
			{
				var giftIdData = new ORDERGIFTACNT()
				{
					acnt_id = cardData.CustomerId,
					pay_index = index
				};
				giftIdData.CopyToMemoryStream(stream);
			}

			// Unlike the other tenders, the account and posting records here carry the masked
			// customer id rather than the card number, and the name is the customer name.
			var orderRoom = new ORDERROOM
			{
				pay_index = index,
				room_num = payment.RoomNumber
			};
			orderRoom.CopyToMemoryStream(stream);

			var orderAccount = new ORDERACNT
			{
				pay_index = index,
				auth_acnt = MaskCardNumber(cardData.CustomerId),
			};
			orderAccount.CopyToMemoryStream(stream);

			var orderPost = new ORDERPOST
			{
				pay_index = index,
				auth_post = MaskCardNumber(cardData.CustomerId)
			};
			orderPost.CopyToMemoryStream(stream);

			var orderName = new ORDERNAME
			{
				pay_index = index,
				auth_name = cardData.CustomerName
			};
			orderName.CopyToMemoryStream(stream);
		}

		/// <summary>
		/// The vendor transaction id is written first for both wallet codes. An anonymous wallet
		/// stops after it. A named wallet requires WalletData and throws when it is missing, after
		/// the vendor record may already have been written.
		/// </summary>
		private static void CreateWalletTenderBoxcars(Payment payment, byte index, MemoryStream stream)
		{
			if (!string.IsNullOrEmpty(payment.VendorTransactionId))
				ORDERVNDRTXID.Create(stream, index, payment.VendorTransactionId);

			if (payment.VerificationCodeId == (byte)TenderVerificationCodeId.LoyaltyAnonymousWallet)
				return;

			if (payment.WalletData == null)
				throw new ArgumentNullException("Wallet payment data is missing from order.  Invalid boxcar data.");

			var data = payment.WalletData;

			// The masked merchant store code is written as a null-terminated string, with 29
			// passed as its size.
			var ansiWalletData = new ORDERANSIDATA(AnsiTextType.WalletMerchandStoreCode, (short)index) { ansi_data = Boxcar.CreateNullTerminatedString(data?.MaskedMerchantStoreCode, 29) };
			ansiWalletData.CopyToMemoryStream(stream);

			if (!string.IsNullOrEmpty(data.FollowOnData))
				ORDERFOLLOWON.Create(stream, index, data.FollowOnData);
		}
		
		/// <summary>
		/// Masks card numbers for display. Null or empty gives an empty string, and "123" gives
		/// "XXX". A 16-digit number keeps only its last four, with 12 X before them. Longer than 20
		/// characters keeps the first and last four: 22 characters gives 4 + 14 X + 4. A value of
		/// exactly four characters comes back unchanged.
		/// </summary>
		private static string MaskCardNumber(string cardNumber)
		{
			if (string.IsNullOrEmpty(cardNumber))
				return string.Empty;

			if (cardNumber.Length < 4)
				return new string('X', cardNumber.Length);
			
			if (cardNumber.Length > 20)
				return cardNumber.Substring(0, 4) + new string('X', cardNumber.Length - 8) + cardNumber.Substring(cardNumber.Length - 4, 4);

			return new string('X', cardNumber.Length - 4) + cardNumber.Substring(cardNumber.Length - 4);
		}

		/// <summary>
		/// Requires LoyaltyData and throws when it is null. The promotion header is always written.
		/// For the three casino promotion codes and CasinoManagement, the method stops after the
		/// header. Every other code also gets an empty promotion item record and one or more name
		/// records.
		/// </summary>
		private static void CreateLoyaltyPromotionBoxcars(Payment payment, byte index, MemoryStream stream)
		{
			if (payment.LoyaltyData == null)
				throw new ArgumentNullException("PromotionData is required for creating loyalty promotion boxcars.");

			var promoHeader = new ORDERPROMOHDR
							  {
								  pay_index = index,
								  points = payment.LoyaltyData.Points,
								  amount = payment.LoyaltyData.Amount,
								  promo_id = payment.LoyaltyData.Id,
								  type = payment.LoyaltyData.Type
							  };
			promoHeader.CopyToMemoryStream(stream);

			if (payment.VerificationCodeId >= (byte)TenderVerificationCodeId.LoyaltyPromotionForCasino1 && payment.VerificationCodeId <= (byte)TenderVerificationCodeId.LoyaltyPromotionForCasino3 || payment.VerificationCodeId == (byte)TenderVerificationCodeId.CasinoManagement)
				return;

			var orderPromoItem = new ORDERPROMOITEM
							     {
								     pay_index = index
							     };
			orderPromoItem.CopyToMemoryStream(stream);

			var orderPromoName = new ORDERPROMONAME
								 {
									 pay_index = index,
									 promo_name = string.Empty
								 };

			if (payment.LoyaltyData != null)
			{
				// A name longer than 15 characters is split into 15-character pieces, each written
				// as its own name record with the same pay index: 40 characters gives 15, 15 and
				// 10. A shorter or null name goes out in a single record.
				if (payment.LoyaltyData.Name?.Length > 15)
				{
					for (int i = 0; i < payment.LoyaltyData.Name.Length; i += 15)
					{
						if (payment.LoyaltyData.Name.Length - i >= 15)
							orderPromoName.promo_name = payment.LoyaltyData.Name.Substring(i, 15);
						else
							orderPromoName.promo_name = payment.LoyaltyData.Name.Substring(i, (payment.LoyaltyData.Name.Length - i));
						orderPromoName.CopyToMemoryStream(stream);
					}
				}
				else
				{
					orderPromoName.promo_name = payment.LoyaltyData.Name;
					orderPromoName.CopyToMemoryStream(stream);
				}
			}
			else
				orderPromoName.CopyToMemoryStream(stream);
		}

		/// <summary>
		/// Writes account, posting and name records that carry only the pay index. It then writes
		/// an invoice record holding the promotion id, or null when LoyaltyData is absent.
		/// </summary>
		private static void CreateLoyaltyPromotionAccountBoxcars(Payment payment, byte index, MemoryStream stream)
		{
			var orderAccount = new ORDERACNT
							   {
								   pay_index = index
							   };
			orderAccount.CopyToMemoryStream(stream);

			var orderPost = new ORDERPOST
							{
								pay_index = index
							};
			orderPost.CopyToMemoryStream(stream);

			var orderName = new ORDERNAME
							{
								pay_index = index
							};
			orderName.CopyToMemoryStream(stream);

			var orderInvoice = new ORDERINVOICEID
							   {
								   pay_index = index,
								   invoice_id = payment.LoyaltyData == null ? null : payment.LoyaltyData.Id
							   };
			orderInvoice.CopyToMemoryStream(stream);
		}

		/// <summary>
		/// Helper function for constructing casino tender-specific boxcars
		/// </summary>
		private static void CreateCasinoManagementBoxcars(Payment payment, byte index, MemoryStream stream)
		{
			if (!string.IsNullOrEmpty(payment.AccountNumber))
			{
				var orderAccount = new ORDERACNT()
								   {
									   pay_index = index,
									   auth_acnt = payment.AccountNumber
								   };
				orderAccount.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(payment.AccountName))
			{
				var orderName = new ORDERNAME
								{
									pay_index = index,
									auth_name = payment.AccountName
								};
				orderName.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(payment.VendorTransactionId))
				ORDERVNDRTXID.Create(stream, index, payment.VendorTransactionId);

			if (!string.IsNullOrEmpty(payment.PostingAccount))
			{
				var orderPost = new ORDERPOST
								{
									pay_index = index,
									auth_post = payment.PostingAccount
								};
				orderPost.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(payment.LoyaltyData?.Id))
			{
				var orderTenderPromoHdr = new ORDERPROMOHDR
										  {
											  pay_index = index,
											  promo_id = payment.LoyaltyData == null ? null : payment.LoyaltyData.Id
										  };
				orderTenderPromoHdr.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(payment.LoyaltyData?.VoucherId))
			{
				var orderVoucherId = new ORDERVOUCHERID
									 {
										 pay_index = index,
										 voucher_id = payment.LoyaltyData == null ? null : payment.LoyaltyData.VoucherId
									 };
				orderVoucherId.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(payment.LoyaltyData?.VoucherDescription))
			{
				var orderVoucherDescription = new ORDERVOUCHERDESC
											  {
												  pay_index = index,
												  voucher_description = payment.LoyaltyData == null ? null : payment.LoyaltyData.VoucherDescription
											  };
				orderVoucherDescription.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(payment.LoyaltyData?.VoucherName))
			{
				var orderVoucherName = new ORDERVOUCHERNAME
									   {
										   pay_index = index,
										   voucherName = payment.LoyaltyData == null ? null : payment.LoyaltyData.VoucherName
									   };
				orderVoucherName.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(payment.LoyaltyData?.PatronId))
			{
				var orderPatronId = new ORDERPATRONID
									{
										pay_index = index,
										patronId = payment.LoyaltyData == null ? null : payment.LoyaltyData.PatronId
									};
				orderPatronId.CopyToMemoryStream(stream);
			}
		}

		/// <summary>
		/// Helper function for constructing engage tender-specific boxcars
		/// </summary>
		private static void CreateEngageBoxcars(Payment tender, byte index, MemoryStream stream)
		{
			if (!string.IsNullOrEmpty(tender.AccountNumber))
			{
				var orderAccount = new ORDERACNT
				{
					pay_index = index,
					auth_acnt = tender.AccountNumber
				};
				orderAccount.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(tender.AccountName))
			{
				var orderName = new ORDERNAME
				{
					pay_index = index,
					auth_name = tender.AccountName
				};
				orderName.CopyToMemoryStream(stream);
			}

			if (!string.IsNullOrEmpty(tender.VendorTransactionId))
				ORDERVNDRTXID.Create(stream, index, tender.VendorTransactionId);

			if (tender.LoyaltyData != null)
			{
				if (!string.IsNullOrEmpty(tender.LoyaltyData.VoucherId))
				{
					var orderVoucherId = new ORDERVOUCHERID
					{
						pay_index = index,
						voucher_id = string.Empty
					};

					// A voucher id longer than 8 characters is split into 8-character pieces, each
					// written as its own record with the same pay index: 20 characters gives 8, 8
					// and 4. A shorter id is written whole.
					if (tender.LoyaltyData.VoucherId?.Length > 8)
					{
						for (int i = 0; i < tender.LoyaltyData.VoucherId.Length; i += 8)
						{
							if (tender.LoyaltyData.VoucherId.Length - i >= 8)
								orderVoucherId.voucher_id = tender.LoyaltyData.VoucherId.Substring(i, 8);
							else
								orderVoucherId.voucher_id = tender.LoyaltyData.VoucherId.Substring(i, (tender.LoyaltyData.VoucherId.Length - i));
							orderVoucherId.CopyToMemoryStream(stream);
						}
					}
					else
					{
						orderVoucherId.voucher_id = tender.LoyaltyData.VoucherId;
						orderVoucherId.CopyToMemoryStream(stream);
					}
				}
				
				// The description record is written only when the voucher description is nonempty.
				if (!string.IsNullOrEmpty(tender.LoyaltyData.VoucherDescription))
				{
					var orderVoucherDescription = new ORDERVOUCHERDESC
												  {
													  pay_index = index,
													  voucher_description = tender.LoyaltyData?.VoucherDescription
												  };
					orderVoucherDescription.CopyToMemoryStream(stream);
				}

				if (!string.IsNullOrEmpty(tender.LoyaltyData.VoucherDescription))
				{
					var orderVoucherName = new ORDERVOUCHERNAME
											{
												pay_index = index,
												voucherName = tender.LoyaltyData?.VoucherDescription
											};
					orderVoucherName.CopyToMemoryStream(stream);
				}
			}
		}
	}
}
