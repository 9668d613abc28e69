/*
 * Converts an order's tenders, receipt text, entity taxes and QR data into fixed-size boxcar
 * records appended to a MemoryStream, and reads card, signature, check, bank, tax and gratuity
 * records back from a byte array into an Order. The writers tag each tender record with a payment
 * index, so a reader can match the record to its payment. The readers walk the array with an
 * index: each record they consume moves it on by Boxcar.Size, and they stop at the first record
 * that belongs to something else. The card number, and any track data, are encrypted with a seed
 * that travels in the Aux2 record, and reading them back needs that seed. The gratuity readers
 * depend on flags already set on the Order from ORDERCHECK2.
 */
using DalveRio.Common.Utilities.InfoCryptUtility;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
	public partial class OrderBoxcarSerializer : ITransactionSerializer<Order>
	{
		/// <summary>
		/// Writes one record for each non-empty field, in a fixed order: room, posting account,
		/// account number, account name, inquiry account. A payment whose fields are all null or
		/// empty writes nothing.
		/// </summary>
		private static void CreatePmsTenderBoxcars(Payment payment, byte index, MemoryStream stream)
		{
			if (!String.IsNullOrEmpty(payment.RoomNumber))
			{
				var boxcar = new ORDERROOM { pay_index = index, room_num = payment.RoomNumber };
				boxcar.CopyToMemoryStream(stream);
			}

			if (!String.IsNullOrEmpty(payment.PostingAccount))
			{
				var boxcar = new ORDERPOST { pay_index = index, auth_post = payment.PostingAccount };
				boxcar.CopyToMemoryStream(stream);
			}

			if (!String.IsNullOrEmpty(payment.AccountNumber))
			{
				var boxcar = new ORDERACNT { pay_index = index, auth_acnt = payment.AccountNumber };
				boxcar.CopyToMemoryStream(stream);
			}

			if (!String.IsNullOrEmpty(payment.AccountName))
			{
				var boxcar = new ORDERNAME { pay_index = index, auth_name = payment.AccountName };
				boxcar.CopyToMemoryStream(stream);
			}

			if (!String.IsNullOrEmpty(payment.InquiryAccountNumber))
			{
				// The inquiry account number has no record of its own, so it goes into a general
				// ANSI text record tagged with its text type and the payment index.
				var boxcar = new ORDERANSIDATA(AnsiTextType.OperaInquiryAccountNumber, index) { ansi_data = payment.InquiryAccountNumber };
				boxcar.CopyToMemoryStream(stream);
			}
		}

		/// <summary>
		/// Always writes exactly two records, and both repeat the GA type id. The amounts go in the
		/// first record; the posting account and the customer name go in the second. Both read
		/// payment.GenericAuthorizationData without a null check, so the payment is expected to
		/// carry it.
		/// </summary>
		private static void CreateGeneralAuthTenderBoxcars(Payment payment, byte paymentIndex, MemoryStream stream)
		{
			// GA Boxcar 1

			var boxcar1 = new ORDERGA1(paymentIndex)
			{
				ga_type = payment.GenericAuthorizationData.TypeId,
				auth_accnt = payment.AccountNumber,
				balance_amt = payment.GenericAuthorizationData.RemainingBalance,
				charged_amt = payment.GenericAuthorizationData.ChargesToDate,
				payment_amt = payment.PaymentAmount
			};

			boxcar1.CopyToMemoryStream(stream);

			// GA Boxcar 2

			var boxcar2 = new ORDERGA2(paymentIndex)
			{
				ga_type = payment.GenericAuthorizationData.TypeId,
				post_accnt = payment.PostingAccount,
				name = payment.CustomerName
			};

			boxcar2.CopyToMemoryStream(stream);
		}

		/// <summary>
		/// Writes the fixed card records in this order: CCA1 to CCA6, CCA7 and CCA8, CCA9, CCA11 to
		/// CCA13, CCA14, CCA21, CCA22, Aux, Aux2, and then at most one of Aux4 or Aux3. CCA1 must
		/// come first, because ExtractOrderTenderCreditCardBoxcar starts at CCA1 and treats the
		/// next CCA1 as the start of another payment. The CCA1 amount is the pre-authorization's
		/// CurrentAuthAmount when a pre-authorization is passed, and the payment amount otherwise.
		/// </summary>
		private static void CreateBaseCreditCardBoxcars(Payment payment, byte paymentIndex, MemoryStream stream, PaymentPreAuthorization preAuthorization)
		{
			// CCA Boxcar 1

			var boxcar1 = new ORDERCCA1
			{
				pay_index = paymentIndex,
				tender_id = (byte)payment.TenderId,
				card_num = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.MaskedCardNumber, 17),
				amount = preAuthorization != null ? preAuthorization.CurrentAuthAmount : payment.PaymentAmount,
				exp_date = payment.CreditCardData?.CardExpirationDate,
				cca_version = 2
			};

			// String fields are cut to the fixed sizes passed to CreateNullTerminatedString: 17
			// for the masked number here, 29 or 30 for most later text fields.
			boxcar1.CopyToMemoryStream(stream);

			// CCA Boxcar 2

			var boxcar2 = new ORDERCCA2
			{
				pay_index = paymentIndex,
				auth_time = payment.CreditCardData == null ? 0 : (int)payment.CreditCardData.AuthorizationTime.DateTimeToUnixTime(),
				auth_method = (byte)payment.CreditCardData.AuthorizationMethod,
				auth_code = payment.CreditCardData.AuthorizationCode,
				auth_center = payment.CreditCardData.AuthorizationCenter,
				auth_tracking = payment.CreditCardData.AuthorizationTracking
			};

			boxcar2.CopyToMemoryStream(stream);

			// CCA Boxcar 3

			var boxcar3 = new ORDERCCA3
			{
				pay_index = paymentIndex,
				name = Boxcar.CreateNullTerminatedString(payment.CustomerName, 29)
			};

			boxcar3.CopyToMemoryStream(stream);

			// CCA Boxcar 4

			var boxcar4 = new ORDERCCA4
			{
				pay_index = paymentIndex,
				t2_extra = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.Track2Extra, 29)
			};

			boxcar4.CopyToMemoryStream(stream);

			// CCA Boxcar 5

			var boxcar5 = new ORDERCCA5
			{
				pay_index = paymentIndex,
				t1_extra = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.Track1Extra, 29)
			};

			boxcar5.CopyToMemoryStream(stream);

			// CCA Boxcar 6

			var boxcar6 = new ORDERCCA6
			{
				pay_index = paymentIndex,
				message = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.Message, 29)
			};

			boxcar6.CopyToMemoryStream(stream);

			// CCA Boxcars 7-8

			string track2 = payment.CreditCardData?.Track2Data;

			// Track 2 is passed to two Create helpers, one for each record number. On reading,
			// these CCA numbers are skipped, and track 2 comes back only from the decrypted Aux4
			// data.
			ORDERCCA7.Create(stream, paymentIndex, track2);
			ORDERCCA8.Create(stream, paymentIndex, track2);

			// CCA Boxcar 9

			var boxcar9 = new ORDERCCA9
			{
				pay_index = paymentIndex,
				settle_data = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.SettleData, 30)
			};

			boxcar9.CopyToMemoryStream(stream);

			// CCA Boxcars 11-13

			string track1 = payment.CreditCardData?.Track1Data;

			// Track 1 is handled the same way, spread over three record numbers and recovered on
			// reading from the decrypted block, not from these records.
			ORDERCCA11.Create(stream, paymentIndex, track1);
			ORDERCCA12.Create(stream, paymentIndex, track1);
			ORDERCCA13.Create(stream, paymentIndex, track1);

			// CCA Boxcar 14

			var boxcar14 = new ORDERCCA14
			{
				pay_index = paymentIndex,
				full_card_num = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.MaskedCardNumber, 30)
			};

			// CCA14 holds the masked number again, with room for 30 characters instead of 17. The
			// reader overwrites the CCA1 value with this one.
			boxcar14.CopyToMemoryStream(stream);

			// CCA Boxcar 21

			var boxcar21 = new ORDERCCA21
			{
				pay_index = paymentIndex,
				auth_xref1 = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.AuthorizationExtraReference1, 29)
			};

			boxcar21.CopyToMemoryStream(stream);

			// CCA Boxcar 22

			var boxcar22 = new ORDERCCA22
			{
				pay_index = paymentIndex,
				auth_xref2 = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.AuthorizationExtraReference2, 29)
			};

			boxcar22.CopyToMemoryStream(stream);

			// CCA Aux Boxcar 1

			var boxcarAux1 = new ORDERCCAAUX
			{
				pay_index = paymentIndex,
				aux_auth_code = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.AuxilaryAuthorizationCode, 14),
				aux_settle_code = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.AuxilarySettleCode, 14)
			};

			boxcarAux1.CopyToMemoryStream(stream);

			// CCA Aux Boxcar 2

			var boxcarAux2 = new ORDERCCAAUX2
			{
				pay_index = paymentIndex,
				entry_mode = (byte)payment.CreditCardData?.EntryMode,
				fallback_swipe_flag = payment.CreditCardData == null ? false : payment.CreditCardData.IsFallBackSwipe,
				IsRfId = payment.CreditCardData?.IsRfid == true,
				issue_number = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.IssueNumber, 3),
				start_date = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.StartDate, 8),
				SessionEncrypted = 0,
				encryption_seed = payment.EncryptionSeed,
				postal_code = Boxcar.CreateNullTerminatedString(payment.CreditCardData?.PostalCode, 9),
				verification_mode = (byte)payment.CreditCardData?.VerificationMode
			};

			// Exactly one of two encryption paths sets the seed, and it must run before Aux2 is
			// written at the CopyToMemoryStream call below, because Aux2 carries the seed. If
			// neither branch runs, Aux2 keeps the seed already on the payment.
			if (payment.CreditCardData.HasTrackData) // If track data is present, use that for encryption
			{
				// The card number and both tracks are packed into one serialized CCA_DATA_V2
				// block. The reader rebuilds the same structure from the decrypted bytes.
				var cca_data = new CCA_DATA_V2
				{
					sentinel = -1,
					card_num = payment.CreditCardData.CardNumber,
					track1_data = payment.CreditCardData.Track1Data,
					track2_data = payment.CreditCardData.Track2Data
				};

				// EncryptWithSeed returns the seed it used through the out parameter. The seed is
				// stored on the payment and in Aux2 together, so both always hold the same value.
				payment.EncryptedCardData = InfoCrypt.EncryptWithSeed(cca_data.Serialize(), out uint encryptionSeed);
				payment.EncryptionSeed = boxcarAux2.encryption_seed = encryptionSeed;

				// A null result means no Aux4 records will be written, so the seed is reset to 0
				// to match.
				if (payment.EncryptedCardData == null)
				{
					payment.EncryptionSeed = boxcarAux2.encryption_seed = 0;
				}
			}
			else if (!String.IsNullOrWhiteSpace(payment.CreditCardData.CardNumber)) // otherwise use card number
			{
				// The card number is placed in a fixed, zero-filled 32-byte block. For example, a
				// 16-digit number fills bytes 0 to 15 with its ASCII digits, and bytes 16 to 31
				// stay zero. The reader turns the decrypted bytes back into a string with
				// ConvertAsciiBytesToString.
				byte[] credit_card_number = new byte[32];

				var card_number = payment.CreditCardData.CardNumber;

				Buffer.BlockCopy(Encoding.ASCII.GetBytes(card_number), 0, credit_card_number, 0, card_number.Length);

				payment.EncryptedCardNumber = InfoCrypt.EncryptWithSeed(credit_card_number, out uint encryptionSeed);
				payment.EncryptionSeed = boxcarAux2.encryption_seed = encryptionSeed;

				if (payment.EncryptedCardNumber == null)
				{
					payment.EncryptionSeed = boxcarAux2.encryption_seed = 0;
				}
			}

			// Aux2 must come before Aux3 in the stream, because the reader decrypts Aux3 the
			// moment it meets it, using the seed it has already read from Aux2.
			boxcarAux2.CopyToMemoryStream(stream);

			// CCA Aux Boxcar 4 or 3

			if (payment.EncryptedCardData?.Length > 0)
			{
				// Encrypted card data takes precedence. The encrypted card number goes out in Aux3
				// only when there is no encrypted card data.
				ORDERCCAAUX4.Create(stream, paymentIndex, payment.EncryptedCardData);
			}
			else if (payment.EncryptedCardNumber?.Length > 0)
			{
				var boxcarAux3 = new ORDERCCAAUX3(paymentIndex);
				boxcarAux3.SetData(payment.EncryptedCardNumber);
				boxcarAux3.CopyToMemoryStream(stream);
			}
		}

		/// <summary>
		/// A card tender is the base card records plus optional extras. Each extra is written only
		/// when its value is non-empty or non-null. The reader accepts these extra record types in
		/// any order after CCA1.
		/// </summary>
		private static void CreateCreditCardTenderBoxcars(Payment payment, byte paymentIndex, MemoryStream stream, PaymentPreAuthorization preAuthorization)
		{
			CreateBaseCreditCardBoxcars(payment, paymentIndex, stream, preAuthorization);

			// Security Token Boxcar

			if (!String.IsNullOrEmpty(payment.CreditCardData?.SecurityToken)) ORDERSECTOK.Create(stream, paymentIndex, payment.CreditCardData.SecurityToken);

			// Vendor Transaction Boxcars

			if (!String.IsNullOrEmpty(payment.VendorTransactionId)) ORDERVNDRTXID.Create(stream, paymentIndex, payment.VendorTransactionId);

			// WorldPay Upa Invoice Numbers
			if (payment.InvoiceId != null)
			{
				var boxcar = new ORDERINVOICEID { pay_index = paymentIndex, invoice_id = payment.InvoiceId };
				boxcar.CopyToMemoryStream(stream);
			}

			// P2PE

			if (!String.IsNullOrEmpty(payment.CreditCardData.P2PEData)) ORDERP2PEDATA.Create(stream, paymentIndex, payment.CreditCardData.P2PEData);

			// Transaction state info (for 3DS cards)

			if (!String.IsNullOrEmpty(payment.CreditCardData?.TransactionStateInfo)) ORDERTXSTATE.Create(stream, paymentIndex, payment.CreditCardData.TransactionStateInfo);

			// "Follow-on" data

			if (!String.IsNullOrEmpty(payment.CreditCardData?.FollowOnData)) ORDERFOLLOWON.Create(stream, paymentIndex, payment.CreditCardData.FollowOnData);

			// EMV info
			if (payment.CreditCardData?.EmvInfo != null) CreateEmvInfoBoxcars(payment, paymentIndex, stream);

			// Reference Retrieval Number Boxcar

			if (!String.IsNullOrEmpty(payment.CreditCardData?.ReferenceRetrievalNumber))
			{
				// The reference retrieval number goes into its record through SetData, not through
				// a field initializer.
				var boxcar = new ORDERRRN(paymentIndex);
				boxcar.SetData(payment.CreditCardData.ReferenceRetrievalNumber);
				boxcar.CopyToMemoryStream(stream);
			}

			// Customer Profile Id Boxcars
			if (payment.CreditCardData != null && !String.IsNullOrEmpty(payment.CreditCardData.CustProfId))
				ORDERANSIDATA.Assign(payment.CreditCardData.CustProfId, AnsiTextType.Profile, paymentIndex, stream);
		}

		/// <summary>
		/// Reads what <see cref="CreateCreditCardTenderBoxcars"/> wrote: the ORDER_CCA record at i and
		/// the card records after it, leaving i on the last one read. The card number, and the
		/// tracks encrypted with it, are decrypted with the seed of the Aux2 record.
		/// </summary>
		private void ExtractOrderTenderCreditCardBoxcar(byte[] orderlist, ref int i, Order order, PaymentPreAuthorization preAuth)
		{
			// CCA1 sits at i. If no payment with its pay_index is found, the records are read into
			// a new Payment that this method does not add to the order, so i still moves past
			// them. Any CreditCardData already on the payment is replaced by a new one built from
			// CCA1.
			var cca1 = new ORDERCCA1(Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i));
			var payment = FindPaymentFromProperOrderPaymentCollection(cca1.pay_index, order, preAuth) ?? new Payment();
			var card = payment.CreditCardData = new CreditCardData { MaskedCardNumber = cca1.card_num, CardExpirationDate = cca1.exp_date };
			MemoryStream cardData = null;

			// Each pass looks at the record after i, with p pointing at its body. A record that is
			// consumed moves i forward at the bottom of the loop. A stop case uses continue to
			// skip that step, so i ends on the last record consumed.
			for (var more = true; more;)
			{
				var type = Boxcar.GetNextBoxcarType(orderlist, i);
				var p = type == BoxcarType.NONE ? IntPtr.Zero : Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i + Boxcar.Size);
				switch (type)
				{
					case BoxcarType.ORDER_CCA:
						// The CCA number inside the record picks the field. Numbers 7, 8, 11, 12,
						// 13, and any number not listed, are consumed with no effect on the
						// payment.
						switch (ORDERCCA.Number(orderlist, i + Boxcar.Size))
						{
							case 1:
								// The next card payment starts here.
								more = false;
								continue;
							case 2:
								var cca2 = new ORDERCCA2(p);
								card.AuthorizationTime = cca2.auth_time.UnixTimeToDateTime();
								card.AuthorizationMethod = (CreditCardAuthorizationMethod)cca2.auth_method;
								card.AuthorizationCode = cca2.auth_code;
								card.AuthorizationCenter = cca2.auth_center;
								card.AuthorizationTracking = cca2.auth_tracking;
								break;
							case 3: payment.CustomerName = new ORDERCCA3(p).name; break;
							case 4: card.Track2Extra = new ORDERCCA4(p).t2_extra; break;
							case 5: card.Track1Extra = new ORDERCCA5(p).t1_extra; break;
							case 6: card.Message = new ORDERCCA6(p).message; break;
							case 9: card.SettleData = new ORDERCCA9(p).settle_data; break;
							// This overwrites the masked number taken from CCA1 with the longer
							// value from CCA14.
							case 14: card.MaskedCardNumber = new ORDERCCA14(p).full_card_num; break;
							case 21: card.AuthorizationExtraReference1 = new ORDERCCA21(p).auth_xref1; break;
							case 22: card.AuthorizationExtraReference2 = new ORDERCCA22(p).auth_xref2; break;
						}
						break;
					case BoxcarType.OL_CCAAUX:
						var aux = new ORDERCCAAUX(p);
						card.AuxilaryAuthorizationCode = aux.aux_auth_code;
						card.AuxilarySettleCode = aux.aux_settle_code;
						break;
					case BoxcarType.OL_CCAAUX2:
						var aux2 = new ORDERCCAAUX2(p);
						card.EntryMode = (PaymentCardEntryMode)aux2.entry_mode;
						card.IsFallBackSwipe = aux2.fallback_swipe_flag;
						card.IsRfid = aux2.IsRfId;
						card.IssueNumber = aux2.issue_number;
						card.StartDate = aux2.start_date;
						card.PostalCode = aux2.postal_code;
						card.VerificationMode = aux2.verification_mode;
						// The seed is kept on the payment so that a later Aux3 record, and the
						// Aux4 block after the loop, can be decrypted with it.
						payment.SessionEncrypted = (EncryptionMethod)aux2.SessionEncrypted;
						payment.EncryptionSeed = aux2.encryption_seed;
						break;
					case BoxcarType.OL_CCAAUX3:
						payment.EncryptedCardNumber = new ORDERCCAAUX3(p).GetData();
						// The card number is decrypted at once with the seed read so far, so it
						// depends on Aux2 having come earlier in the array.
						card.CardNumber = Boxcar.ConvertAsciiBytesToString(InfoCrypt.DecryptWithSeed(payment.EncryptedCardNumber, payment.EncryptionSeed));
						break;
					case BoxcarType.OL_CARDCRYPT:
					case BoxcarType.OL_CCAAUX4:
						// Aux4 and CARDCRYPT records add 32 bytes each to one buffer, in the order
						// they appear. For example, three records give a 96-byte block, which is
						// decrypted after the loop.
						cardData = cardData ?? new MemoryStream();
						cardData.Write(new ORDERCCAAUX4(p).GetData(), 0, 32);
						break;
					case BoxcarType.ORDER_SECTOK: card.SecurityToken = new ORDERSECTOK(p).data; break;
					case BoxcarType.ORDER_VNDRTXID: payment.VendorTransactionId = new ORDERVNDRTXID(p).GetData(); break;
					case BoxcarType.ORDER_INVOICEID: payment.InvoiceId = new ORDERINVOICEID(p).invoice_id; break;
					case BoxcarType.ORDER_P2PEDATA: card.P2PEData = new ORDERP2PEDATA(p).data; break;
					case BoxcarType.ORDER_TXSTATE: card.TransactionStateInfo = new ORDERTXSTATE(p).data; break;
					// Follow-on records are joined in order. The first one starts from the empty
					// CreditCardData created above, where C# string concatenation treats null as
					// empty.
					case BoxcarType.ORDER_FOLLOWON: card.FollowOnData += new ORDERFOLLOWON(p).GetData(); break;
					case BoxcarType.ORDER_RRN: card.ReferenceRetrievalNumber = new ORDERRRN(p).data; break;
					case BoxcarType.ORDER_EMVINFO:
						var emv = new ORDEREMVINFO(p);
						// EmvInfo is created on the first EMV record. Each later record sets one
						// field by its sub type, and sub types not listed are ignored.
						card.EmvInfo = card.EmvInfo ?? new EmvInfo();
						switch (emv.sub_type)
						{
							case EmvInfoSubType.Mode: card.EmvInfo.Mode = emv.data; break;
							case EmvInfoSubType.ApplicationLabel: card.EmvInfo.ApplicationLabel = emv.data; break;
							case EmvInfoSubType.ApplicationIdentifier: card.EmvInfo.ApplicationIdentifier = emv.data; break;
							case EmvInfoSubType.TerminalVerificationResults: card.EmvInfo.TerminalVerificationResults = emv.data; break;
							case EmvInfoSubType.IssuerApplicationData: card.EmvInfo.IssuerApplicationData = emv.data; break;
							case EmvInfoSubType.TransationStatusInfo: card.EmvInfo.TransationStatusInfo = emv.data; break;
							case EmvInfoSubType.AuthorizationResponseCode: card.EmvInfo.AuthorizationResponseCode = emv.data; break;
							case EmvInfoSubType.Cryptogram: card.EmvInfo.Cryptogram = emv.data; break;
						}
						break;
					// Only profile ANSI records belong to the card. i is moved onto the record,
					// and ExtractAnsiDataBoxcar advances i itself, so continue skips the usual
					// step. An ANSI record of any other type ends the card through the default
					// case.
					case BoxcarType.OL_ANSIDATA when new ORDERANSIDATA(p).Type == AnsiTextType.Profile:
						i += Boxcar.Size;
						card.CustProfId = ExtractAnsiDataBoxcar(orderlist, AnsiTextType.Profile, ref i);
						continue;
					default:
						// Any record type not listed ends this card payment without being
						// consumed.
						more = false;
						continue;
				}
				i += Boxcar.Size;
			}

			if (cardData != null)
			{
				payment.EncryptedCardData = cardData.ToArray();
				// Decrypting waits until the loop ends, so that every chunk and the Aux2 seed are
				// present. An empty track string is stored as null.
				var plain = new CCA_DATA_V2(InfoCrypt.DecryptWithSeed(payment.EncryptedCardData, payment.EncryptionSeed));
				card.CardNumber = plain.card_num;
				card.Track1Data = plain.track1_data == string.Empty ? null : plain.track1_data;
				card.Track2Data = plain.track2_data == string.Empty ? null : plain.track2_data;
			}
		}

		/// <summary>
		/// Reads what the signature part of <see cref="CreateOrderTenderBoxcars"/> wrote: the header
		/// at i and the signature data records after it, into the payment of its pay_index.
		/// </summary>
		private void ExtractTenderSignature(byte[] orderlist, int i, Order order)
		{
			// The header at i holds the pay_index and the point count. The data records follow it
			// directly.
			var header = new ORDERSIGCAPHDR(Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i));
			var signature = new MemoryStream();
			// Each pass moves i onto the next data record and appends its 32 bytes of point data.
			while (Boxcar.GetNextBoxcarType(orderlist, i) == BoxcarType.ORDER_SIGCAPDATA)
			{
				i += Boxcar.Size;
				signature.Write(new ORDERSIGCAPDATA(Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, i)).xy_data, 0, 32);
			}

			// If no payment has this index, the collected data is dropped.
			var payment = order.Payments.FindAtIndex(header.pay_index);
			if (payment == null)
				return;
			var data = signature.ToArray();
			// Only xy_count * 4 bytes are kept, and the result is never longer than the bytes
			// read. For example, an xy_count of 10 read from two records (64 bytes) leaves 40
			// bytes.
			Array.Resize(ref data, Math.Min(data.Length, header.xy_count * 4));
			payment.Signature = data;
		}

		/// <summary>
		/// Writes one EMV record for each non-empty field, tagged with its sub type. The card
		/// reader maps each sub type back to the same field.
		/// </summary>
		private static void CreateEmvInfoBoxcars(Payment payment, byte paymentIndex, MemoryStream stream)
		{
			// Mode Boxcar
			if (!String.IsNullOrEmpty(payment.CreditCardData?.EmvInfo?.Mode))
				ORDEREMVINFO.Create(stream, paymentIndex, EmvInfoSubType.Mode, payment.CreditCardData.EmvInfo.Mode);

			// Application Label Boxcar
			if (!String.IsNullOrEmpty(payment.CreditCardData?.EmvInfo?.ApplicationLabel))
				ORDEREMVINFO.Create(stream, paymentIndex, EmvInfoSubType.ApplicationLabel, payment.CreditCardData?.EmvInfo?.ApplicationLabel);

			// Application Identifier Boxcar
			if (!String.IsNullOrEmpty(payment.CreditCardData?.EmvInfo?.ApplicationIdentifier))
				ORDEREMVINFO.Create(stream, paymentIndex, EmvInfoSubType.ApplicationIdentifier, payment.CreditCardData.EmvInfo.ApplicationIdentifier);

			// Terminal Verification Results Boxcar
			if (!String.IsNullOrEmpty(payment.CreditCardData?.EmvInfo?.TerminalVerificationResults))
				ORDEREMVINFO.Create(stream, paymentIndex, EmvInfoSubType.TerminalVerificationResults, payment.CreditCardData.EmvInfo.TerminalVerificationResults);

			// Issuer Application Data Boxcar
			if (!String.IsNullOrEmpty(payment.CreditCardData?.EmvInfo?.IssuerApplicationData))
				ORDEREMVINFO.Create(stream, paymentIndex, EmvInfoSubType.IssuerApplicationData, payment.CreditCardData.EmvInfo.IssuerApplicationData);

			// Transaction Status Info Boxcar
			if (!String.IsNullOrEmpty(payment.CreditCardData?.EmvInfo?.TransationStatusInfo))
				ORDEREMVINFO.Create(stream, paymentIndex, EmvInfoSubType.TransationStatusInfo, payment.CreditCardData.EmvInfo.TransationStatusInfo);

			// Authorization Response Code Boxcar
			if (!String.IsNullOrEmpty(payment.CreditCardData?.EmvInfo?.AuthorizationResponseCode))
				ORDEREMVINFO.Create(stream, paymentIndex, EmvInfoSubType.AuthorizationResponseCode, payment.CreditCardData.EmvInfo.AuthorizationResponseCode);

			// Cryptogram Code Boxcar
			if (!String.IsNullOrEmpty(payment.CreditCardData?.EmvInfo?.Cryptogram))
				ORDEREMVINFO.Create(stream, paymentIndex, EmvInfoSubType.Cryptogram, payment.CreditCardData.EmvInfo.Cryptogram);
		}

		private static void CreateOrderReceiptBoxcars(Order order, MemoryStream boxcarStream)
		{
			if (String.IsNullOrEmpty(order.ReceiptText)) return;

			// Receipt text is split into chunks of at most 15 characters, one chunk per boxcar
			int totalLength = order.ReceiptText.Length;

			// For example, 40 characters give starts of 0, 15 and 30, with requested lengths of
			// 40, 25 and 10. That makes chunks of 15, 15 and 10, and the break follows the last
			// one. With exactly 30 characters, two chunks are written and the loop ends on its
			// condition.
			for (int startLength = 0; startLength < totalLength; startLength += 15)
			{
				uint requestedLength = (uint)(totalLength - startLength);

				var boxcar = new ORDERRECEIPTW { receipt_text = order.ReceiptText.Substring(startLength, (int)(requestedLength < 15 ? requestedLength : 15)) };

				boxcar.CopyToMemoryStream(boxcarStream);

				if (requestedLength < 15) break;
			}
		}

		/// <summary>
		/// Create boxcars for entity taxes
		/// </summary>
		/// <param name="Taxes">List of entity taxes</param>
		/// <param name="Divisor">Value to determine iNumDecPoints</param>
		/// <param name="boxcarStream">Current memory stream for boxcars</param>
		private static void CreateEntityTaxBoxcars(List<EntityTaxData> Taxes, int Divisor, MemoryStream boxcarStream)
		{
			// The records are built first and written only after every tax is placed. An empty
			// list writes nothing.
			List<ORDERENTITYTAX> boxcarARray = new List<ORDERENTITYTAX>();

			ORDERENTITYTAX boxcar = null;

			int iTaxIndx = 0;

			foreach (var tax in Taxes)
			{
				// 3 taxes appended in one boxcar.
				if (iTaxIndx % 3 == 0)
				{
					// A new record starts with every third tax, and the slot index returns to 0.
					// For example, seven taxes give three records holding 3, 3 and 1 taxes.
					boxcar = new ORDERENTITYTAX();
					boxcarARray.Add(boxcar);
					iTaxIndx = 0;
				}

				// ExtractNonVatGratuityBoxcars stops reading a record at the first slot whose id
				// is not above 0. A tax with id 0 written here would hide the slots after it in
				// the same record.
				boxcar.taxInfo[iTaxIndx].iTaxId = (short)tax.TaxId;
				// Amounts are converted to pennies with the given divisor and cast to int. On
				// reading, they are converted back with order.CurrencyDivisor.
				boxcar.taxInfo[iTaxIndx].TaxAmt = (int)tax.TaxAmount.ToPennies(Divisor);
				boxcar.taxInfo[iTaxIndx].ReceivedAmt = (int)tax.ReceivedAmount.ToPennies(Divisor);

				//Increment index 
				iTaxIndx++;
			}

			//Create Boxcars for all taxes
			boxcarARray.ForEach(t => t.CopyToMemoryStream(boxcarStream));
		}

		/// <summary>
		/// QR boxcars are written only when QR data is present. The caption goes in a Unicode
		/// record and the data in an ANSI record, both with index 0.
		/// </summary>
		private static void CreateOrderQrCodeBoxcars(FiscalData fiscalData, MemoryStream boxcarStream)
		{
			if (!String.IsNullOrEmpty(fiscalData.QrData))
			{
				ORDERUNICODEDATA.Assign(fiscalData.QrCaption, UnicodeTextType.QrCodeCaption, 0, boxcarStream);
				ORDERANSIDATA.Assign(fiscalData.QrData, AnsiTextType.QrCodeData, 0, boxcarStream);
			}
		}

		/// <summary>
		/// Copies the check header fields onto the order. A check_status of 20 becomes
		/// OrderStatus.Delivery, and any other value is cast straight to OrderStatus.
		/// </summary>
		private static void ExtractOrderCheckBoxcar(ORDERCHECK ordercheck, Order order)
		{
			order.ServerId = ordercheck.server;
			order.OrderNumber = ordercheck.check_num;
			order.PriceLevelId = ordercheck.price_level;
			order.AssociatedOrderNumber = ordercheck.grill_num;
			order.MealPeriodId = (int)ordercheck.meal_period;
			order.OpenUtcDateTime = ordercheck.open_time.UnixTimeToDateTime();
			order.Status = ordercheck.check_status == 20 ? OrderStatus.Delivery : (OrderStatus)ordercheck.check_status;
			order.IsClosedRefund = ordercheck.closed_refund_flag;
			order.IsRefund = ordercheck.refund_flag;
			order.VoidId = (int)ordercheck.void_id;
			order.IsTeamServing = ordercheck.team_serving_flag;
			order.IsTaxRemoved = ordercheck.IsTaxRemove;
			order.CoverCount = ordercheck.covers;
			order.PrintCount = ordercheck.prt_count;
			order.PassCount = ordercheck.pass_count;
			order.TableId = ordercheck.table;
		}

		/// <summary>
		/// Several flags set here are also set by ExtractOrderCheckBoxcar (team serving, refund,
		/// closed refund, tax removed), so whichever of the two runs later decides them.
		/// CheckTypeId is taken from this record only while it is still 0.
		/// </summary>
		private static void ExtractOrderCheck2Boxcar(ORDERCHECK2 ordercheck2, Order order)
		{
			if (order.CheckTypeId == 0)// If checktype is not set then read it from ordercheck2
				order.CheckTypeId = (int)ordercheck2.check_type;

			// The gratuity readers use IsVatMode, IsGratuityRemoved and IsServiceChargeRemoved
			// from this record, so it must be read before any gratuity record.
			order.SequenceOrderId = ordercheck2.order_id;
			order.OpenTerminalId = (int)ordercheck2.term_open;
			order.ClosedTerminalId = (int)ordercheck2.term_closed;
			order.ProfitCenterId = ordercheck2.profit_center_id;
			order.CashierId = ordercheck2.tendered_cashier_id;
			order.IsTeamServing = ordercheck2.team_serving_flag;
			order.IsReopened = ordercheck2.reopened_flag;
			order.IsRefund = ordercheck2.refund_flag;
			order.IsClosedRefund = ordercheck2.closed_refund_flag;
			order.IsConsumed = ordercheck2.consumed_flag;
			order.IsTaxRemoved = ordercheck2.tax_removed_flag;
			order.IsIRSCharged = ordercheck2.irs_charged_flag;
			order.IsIRSAllocable = ordercheck2.irs_allocatable_flag;
			order.IsTrainingMode = ordercheck2.IsTrainingMode;
			order.IsSplitCheck = ordercheck2.split_check_flag;
			order.CourseId = ordercheck2.course_id;
			order.OpenServiceChargePercent = ordercheck2.open_sc_pct;
			order.OpenGratuityPercent = ordercheck2.open_grat_pct;
			order.IsVatMode = ordercheck2.vat_mode_flag;
			order.IsGratuityRemoved = ordercheck2.grat_removed_flag;
			order.IsServiceChargeRemoved = ordercheck2.service_removed_flag;
			order.IsMultiDiscountSupport = ordercheck2.multi_disc_flag;
		}

		private static void ExtractOrderCheck3Boxcar(ORDERCHECK3 ordercheck3, Order order)
		{
			// The source types are cast straight to CheckOriginationType, with no range check.
			order.ClosedSourceType = (CheckOriginationType)ordercheck3.CheckCloseSourceType;
			order.OpenSourceType = (CheckOriginationType)ordercheck3.CheckOpenSourceType;
			order.EnterpriseDecimalDigits = ordercheck3.check_ent_decimal;
			order.SplitAllItemsCount = ordercheck3.split_all_items_count;
			order.SplitPaymentAmount = ordercheck3.split_payment_amt;
			order.SplitPaymentMaximum = ordercheck3.split_payment_max;
			order.IsFiscalPosted = ordercheck3.IsFiscalPosted;
			order.SplitSeatId = ordercheck3.split_seat_id;
			order.HasHoldItems = ordercheck3.HasHoldItems;	
		}

		private static void ExtractOrderBankBoxcar(ORDERBANK orderbank, Order order)
		{
			// CashierId is also set from ORDERCHECK2's tendered cashier, and the later of the two
			// extractions decides it.
			order.CashierId = orderbank.cashier;
			order.CashierName = orderbank.cashier_name;
			order.CashDrawerNumber = (int)orderbank.cash_drawer;
			order.ClosedUtcDateTime = orderbank.close_time.UnixTimeToDateTime();
		}

		private static void ExtractOrderAmountBoxcar(ORDERAMOUNT orderamount, Order order)
		{
			order.SubtotalRoundAmount = orderamount.round;
		}

		private static void ExtractOrderTaxBoxcar(ORDERTAX ordertax, Order order)
		{
			// Every ORDERTAX record adds a new Tax, so two records with the same tax id give two
			// entries.
			order.Taxes.Add(new Tax
			{
				Id = (int)ordertax.tax_id,
				BasisAmountTaxIncluded = ordertax.basis_amt_ti,
				CompoundAmount = ordertax.compound_amt,
				DiscountAmount = ordertax.disc_amt,
				GratuityAmount = ordertax.grat_amt,
				BasisAmount = ordertax.sales_amt,
				ServiceChargeAmount = ordertax.service_amt,
				TaxAmount = ordertax.tax_amt,
				TaxAmountTaxIncluded = ordertax.tax_amt_ti
			});
		}

		/// <summary>
		/// A gratuity goes to ServiceCharges when IsServiceCharge is set, and to Gratuities
		/// otherwise.
		/// </summary>
		private static void AddGratuityToOrderCollection(Gratuity gratuity, byte[] orderlist, ref int index, Order order)
		{
			if (gratuity.IsServiceCharge) order.ServiceCharges.Add(gratuity);
			else order.Gratuities.Add(gratuity);
		}

		/// <summary>
		/// Extracts a gratuity from an ORDERGRATX boxcar.
		/// When IsVATMode is not set, the following ORDERENTITYTAX boxcars are read as well.
		/// </summary>
		private static void ExtractOrderGratuityXBoxcar(ORDERGRATX orderGrat, byte[] orderlist, ref int index, Order order)
		{
			Gratuity gratuity = new Gratuity
			{
				Id = (int)orderGrat.grat_id,
				IsServiceCharge = orderGrat.IsServiceCharge,
				AllocatedEmployeeId = orderGrat.grat_allocate_emp_id,
				AllocateType = (GratuityAllocationType)orderGrat.grat_allocate_type,
				Amount = orderGrat.grat_amt,
				CategoryId = (int)orderGrat.grat_cat_id,
				IsPayout = orderGrat.IsPayable,
				IsRemoved = orderGrat.Removed,
				IsRestricted = orderGrat.IsRestricted,
				IsIrsNonAllocable = orderGrat.IsIrsNonAllocable
			};//Gratuity

			//Automatic service charge(open SC).
			if ((orderGrat.IsServiceCharge && order.IsServiceChargeRemoved) ||
				gratuity.Id == 102)
			{
				// This rule reads order.IsServiceChargeRemoved, so ORDERCHECK2 must already have
				// been extracted. Id 102 qualifies whatever the flags are.
				order.OpenServiceCharge = gratuity;
				order.OpenServiceChargeAmount = orderGrat.grat_amt;
			}//Open service charge

			//Automatic gratuity(open gratuity).
			if ((!orderGrat.IsServiceCharge && order.IsGratuityRemoved) ||
				gratuity.Id == 101)
			{
				// This rule reads order.IsGratuityRemoved in the same way. Id 101 qualifies
				// whatever the flags are.
				order.OpenGratuity = gratuity;
				order.OpenGratuityAmount = orderGrat.grat_amt;
			}//Open Gratuity

			//Read the boxcar ORDERENTITYTAX when IsVATMode is false;
			if (!order.IsVatMode) ExtractNonVatGratuityBoxcars(gratuity, orderlist, ref index, order);

			// The gratuity is added to its collection even when it was also taken as the open
			// charge above, so it is reachable both ways.
			AddGratuityToOrderCollection(gratuity, orderlist, ref index, order);

		}//ExtractOrderGratuityXBoxcar

		/// <summary>
		/// Reads a gratuity with its basis amounts but applies no open-charge rule. As with the
		/// ORDERGRATX form, the following tax records are consumed only when the order is not in
		/// VAT mode.
		/// </summary>
		private static void ExtractOrderGratuityBoxcar(ORDERGRAT orderGrat, byte[] orderlist, ref int index, Order order)
		{
			Gratuity gratuity = new Gratuity
			{
				Id = (int)orderGrat.grat_id,
				IsServiceCharge = orderGrat.IsServiceCharge,
				AllocatedEmployeeId = orderGrat.grat_allocate_emp_id,
				AllocateType = (GratuityAllocationType)orderGrat.grat_allocate_type,
				Amount = orderGrat.grat_amt,
				BasisDiscountAmount = orderGrat.grat_basis_disc,
				BasisOtherAmount = orderGrat.grat_basis_other,
				BasisRevenueAmount = orderGrat.grat_basis_sales,
				CategoryId = (int)orderGrat.grat_cat_id,
				IsPayout = orderGrat.IsPayable,
				IsRemoved = orderGrat.Removed,
				IsRestricted = orderGrat.IsRestricted,
				IsIrsNonAllocable = orderGrat.IsIrsNonAllocable
			};

			//Read the boxcar ORDERENTITYTAX when IsVATMode is false;
			if (!order.IsVatMode) ExtractNonVatGratuityBoxcars(gratuity, orderlist, ref index, order);

			AddGratuityToOrderCollection(gratuity, orderlist, ref index, order);

		}//ExtractOrderGratuityBoxcar

		/// <summary>
		/// Consumes every ORDERENTITYTAX record that follows directly and adds its taxes to the
		/// gratuity. The index ends on the last record consumed, or stays where it was if none
		/// follow.
		/// </summary>
		private static void ExtractNonVatGratuityBoxcars(Gratuity gratuity, byte[] orderlist, ref int index, Order order)
		{
			// The peek returns -1 when the next record is not an ORDERENTITYTAX, which ends the
			// loop.
			while (-1 != Boxcar.PeekNextBoxcarType(orderlist, index, BoxcarType.ORDERENTITYTAX))
			{
				index = index + Boxcar.Size;

				IntPtr ptr = Marshal.UnsafeAddrOfPinnedArrayElement(orderlist, index);
				ORDERENTITYTAX boxcaretax = new ORDERENTITYTAX(ptr);

				for (Int32 i = 0; i < boxcaretax.taxInfo.Length; i++)
				{
					//iTaxId should always be greater than 0. Valid taxid range 0-8
					if (boxcaretax.taxInfo[i].iTaxId > 0)
					{
						// Amounts are read back from pennies with the order's currency divisor and
						// stored as Double.
						gratuity.Taxes.Add(new EntityTaxData{
													TaxId = (Int32)boxcaretax.taxInfo[i].iTaxId,
													TaxAmount = (Double)boxcaretax.taxInfo[i].TaxAmt.PenniesToDecimal(order.CurrencyDivisor),
													ReceivedAmount = (Double)boxcaretax.taxInfo[i].ReceivedAmt.PenniesToDecimal(order.CurrencyDivisor)
													});
					}//if
					else
						break;//if iTaxId equal 0;break from inner for loop.

				}//for each


			}//non VAT Gratuity
		}//ExtractNonVatGratuityBoxcars
	}//Class
}//NS
