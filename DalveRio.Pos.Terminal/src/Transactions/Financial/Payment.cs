/*
 * Models one tender applied to a check: amounts, currency conversion data, flags, posting targets
 * and optional device or card detail objects (credit card with EMV data, gift card, loyalty,
 * resort card, wallet, generic authorization). Static tables map a one-byte verification code to a
 * tender class or payment category, and a tender class to an account type. Many string properties
 * enforce a maximum length in their setters and throw InvalidCheckOrderOperation on overflow,
 * leaving the stored value unchanged. PaymentCollection sums the per-payment amounts across a
 * check, and PaymentCoupon is a Payment subtype that PaymentCollection.HasCoupon detects by
 * runtime type.
 */
using System;
using System.Linq;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{
	/// <summary>
	/// A mutable tender record whose amounts are plain ints, scaled by the currency's decimal
	/// precision rather than held as decimals; derived values such as AllocatedRevenueAmount,
	/// ExchangeRate, PaymentType and IsForeignCurrency are computed on each read, so they always
	/// reflect the current property values.
	/// </summary>
	public class Payment : IConfigurationObject
	{
		public const int MaxLengthInvoiceId = 32;
		/// <summary>
		/// Backing field for CurrencyDecimalPrecision; reads 0 until the setter runs.
		/// </summary>
		int _currencyDecimalPrecision;
		/// <summary>
		/// Defaults to 100 and is only recomputed when CurrencyDecimalPrecision is assigned, so a
		/// payment whose precision is never set divides by 100 even though its precision reads 0.
		/// </summary>
		int _currencyDivisor = 100;
		string _invoiceId;

		public Payment ()
		{
			// A new payment starts with ChangeId 1 rather than the int default of 0.
			ChangeId = 1;
		}

		/// <summary>
		/// Overwrites the listed properties of the target with this payment's values and leaves
		/// every other target property as it was; arrays such as Signature are reference types, so
		/// afterwards both payments share the same byte array.
		/// </summary>
		public void CopyTo (Payment payment)
		{
			payment.AdapterId = AdapterId;
			payment.AssociatedTenderGuid = AssociatedTenderGuid;
			payment.BreakageAmount = BreakageAmount;
			payment.ChangeAmount = ChangeAmount;
			payment.ChangeId = ChangeId;
			payment.CurrencyAmount = CurrencyAmount;
			payment.CurrencyDecimalPrecision = CurrencyDecimalPrecision;
			payment.CurrencyExchangeFactor = CurrencyExchangeFactor;
			payment.CurrencyExchangeScale = CurrencyExchangeScale;
			payment.CustomerName = CustomerName;
			payment.DestinationProperty = DestinationProperty;
			payment.ExtraInfo = ExtraInfo;
			payment.ExtraInfoIndex = ExtraInfoIndex;
			// Id writes through to TenderId, so this assignment stores the same value the TenderId
			// line below stores.
			payment.Id = Id;
			payment.IsAccountsReceivable = IsAccountsReceivable;
			payment.IsCompTender = IsCompTender;
			payment.IsCreditTender = IsCreditTender;
			payment.IsHostCapture = IsHostCapture;
			payment.IsIRSAllocable = IsIRSAllocable;
			payment.IsOrderReceipt = IsOrderReceipt;
			payment.IsPostToPms = IsPostToPms;
			payment.IsSmSettle = IsSmSettle;
			payment.IsSplitTaxRemoved = IsSplitTaxRemoved;
			payment.IsTaxInvoice = IsTaxInvoice;
			payment.PaymentAmount = PaymentAmount;
			payment.PmsPostSystem1 = PmsPostSystem1;
			payment.PmsPostSystem2 = PmsPostSystem2;
			payment.PmsPostSystem3 = PmsPostSystem3;
			payment.PmsPostSystem4 = PmsPostSystem4;
			payment.PmsPostSystem5 = PmsPostSystem5;
			payment.PmsPostSystem6 = PmsPostSystem6;
			payment.PmsPostSystem7 = PmsPostSystem7;
			payment.PmsPostSystem8 = PmsPostSystem8;
			payment.PmsSiteId = PmsSiteId;
			payment.PostingAccount = PostingAccount;
			payment.Signature = Signature;
			payment.SourceProperty = SourceProperty;
			payment.TenderGuid = TenderGuid;
			payment.TenderId = TenderId;
			payment.TipAmount = TipAmount;
			payment.VerificationCodeId = VerificationCodeId;
			payment.VerifyStatus = VerifyStatus;
			payment.VendorTransactionId = VendorTransactionId;

			payment.SurchargeAmount = SurchargeAmount;
		}

		/// <summary>
		/// Builds the exception but does not throw it; setters here and in CreditCardData write
		/// "throw CreateOutOfRangeException(...)" so the setter stops before storing the value. The
		/// message includes the rejected value in full.
		/// </summary>
		internal static InvalidCheckOrderOperation CreateOutOfRangeException (string property, string value, int maxLength)
		{
			var message = String.Format ("Payment {0} cannot exceed {1} characters. Actual value was {2}.",
				property, maxLength, value);
			return new InvalidCheckOrderOperation (POSServiceFaultMessageCode.GenericBusinessRuleViolation, message);
		}

		#region Payment Data

		/// <summary>
		/// Alias for TenderId: both names read and write the same storage.
		/// </summary>
		public int Id
		{
			get { return TenderId; }
			set { TenderId = value; }
		}

		public string Name { get; set; }
		public bool IsCreditCard { get; set; }

		public string MaskedCreditCardNumber
		{
			get;
			set;
		}

		public int AdapterId { get; set; }
		public int TenderId { get; set; }
		public byte VerificationCodeId { get; set; }
		public int VerifyStatus { get; set; }
		public Guid TenderGuid { get; set; }
		public Guid? AssociatedTenderGuid { get; set; }

		#endregion

		#region Coupon Data

		public int CouponId { get; set; }
		public short CouponQuantity { get; set; }
		public string CouponName { get; set; }

		#endregion

		#region Breakage, Change and Actual Revenue

		public int ChangeId { get; set; }

		/// <summary>
		/// Worked example: PaymentAmount 2500, TipAmount 300, BreakageAmount 0 and ChangeAmount 200
		/// give 2500 - 500 = 2000. The result can be negative when the deductions exceed the
		/// payment amount.
		/// </summary>
		public int AllocatedRevenueAmount {
			get { return PaymentAmount - (TipAmount + BreakageAmount + ChangeAmount); }
		}

		public int PaymentAmount { get; set; }

		/// <summary>
		/// True only when all four of these amounts are zero; other properties are not consulted.
		/// </summary>
		public bool IsNoOpTender {
			get { return PaymentAmount == 0 && TipAmount == 0 && BreakageAmount == 0 && ChangeAmount == 0; }
		}

		public int TipAmount { get; set; }

		public int SurchargeAmount { get; set; }

		public int ChangeAmount { get; set; }
		public int BreakageAmount { get; set; }

		#endregion

		#region Currency Data

		public int CurrencyAmount { get; set; }

		public int CurrencyDecimalPrecision
		{
			get { return _currencyDecimalPrecision; }
			// Keeps CurrencyDivisor in step: precision 2 gives 100, precision 3 gives 1000 and
			// precision 0 gives 1. Math.Pow returns a double, which is cast to int.
			set {
				_currencyDecimalPrecision = value;
				_currencyDivisor = (int) Math.Pow (10, value);
			}
		}

		public int CurrencyDivisor { get { return _currencyDivisor; } }
		public int CurrencyExchangeFactor { get; set; }
		public int CurrencyExchangeScale { get; set; }

		public Decimal ExchangeRate {
			get {
				// A zero scale returns zero instead of dividing, because decimal division by zero
				// throws DivideByZeroException.
				if (CurrencyExchangeScale != 0) {
					// The cast applies to the factor before dividing, so the division is done in
					// decimal: factor 125 and scale 100 give 1.25, where int division would give
					// 1.
					return (Decimal) CurrencyExchangeFactor/CurrencyExchangeScale;
				}
				return Decimal.Zero;
			}
		}

		#endregion

		#region Flags

		public bool IsAccountsReceivable { get; set; }
		public bool IsTaxInvoice { get; set; }
		public bool IsOrderReceipt { get; set; }
		public bool IsSplitTaxRemoved { get; set; }
		public bool IsAutoRemoveTax { get; set; }
		public bool IsIRSAllocable { get; set; }
		public bool IsCompTender { get; set; }
		public bool IsCreditTender { get; set; }
		public bool IsCardPresent { get; set; }

		#endregion

		#region Tender Tracking

		public string ExtraInfo { get; set; }
		public int ExtraInfoIndex { get; set; }
		public string CustomerName { get; set; }
		public string PostingAccount { get; set; }
		public string DestinationProperty { get; set; }
		public string SourceProperty { get; set; }

		#endregion

		#region PMS Tender

		public bool IsRestricted { get; set; }
		public int PmsSiteId { get; set; }
		public bool IsHostCapture { get; set; }
		public bool IsSmSettle { get; set; }
		public bool IsPostToPms { get; set; }
		public bool PmsPostSystem1 { get; set; }
		public bool PmsPostSystem2 { get; set; }
		public bool PmsPostSystem3 { get; set; }
		public bool PmsPostSystem4 { get; set; }
		public bool PmsPostSystem5 { get; set; }
		public bool PmsPostSystem6 { get; set; }
		public bool PmsPostSystem7 { get; set; }
		public bool PmsPostSystem8 { get; set; }

		#endregion

		#region Additional Data Sent to PEURL

		public byte[] Signature { get; set; }

		public EncryptionMethod SessionEncrypted { get; set; }
		public uint EncryptionSeed { get; set; }
		public byte[] EncryptedCardNumber { get; set; }
		public byte[] EncryptedCardData { get; set; }

		public LoyaltyData LoyaltyData { get; set; }
		public GenericAuthorizationData GenericAuthorizationData { get; set; }
		public CreditCardData CreditCardData { get; set; }
		public GiftCardData GiftCardData { get; set; }

		public int RemainingBalance { get; set; }
		public ResortCardData ResortCardData { get; set; }

		public WalletData WalletData { get; set; }
		#endregion

		#region Electronic Payment Interface

		public string InvoiceId
		{
			get { return _invoiceId; }
			// Null is accepted and stored; a string of up to 32 characters is stored, and a longer
			// one throws, leaving the previous value in place.
			set {
				if (value != null) {
					if (value.Length > MaxLengthInvoiceId) {
						throw CreateOutOfRangeException ("InvoiceId", value, MaxLengthInvoiceId);
					}
				}
				_invoiceId = value;
			}
		}

		public string AccountNumber { get; set; }
		public string AccountName { get; set; }
		public string VendorTransactionId { get; set; }
		public string RoomNumber { get; set; }

		#endregion

		public TenderClass PaymentType
		{
			// Recomputed from VerificationCodeId on every read, so changing that code changes the
			// reported tender class at once.
			get { return GetTenderClass (VerificationCodeId); }
		}

		public bool IsForeignCurrency {
			// Both bounds are exclusive, so only codes 41 through 49 qualify; GetTenderClass
			// places those same codes in TenderClass.General.
			get { return VerificationCodeId > 40 && VerificationCodeId < 50; }
		}

		public string InquiryAccountNumber { get; set; }

		/// <summary>
		/// Pure lookup from a verification code to a tender class; any byte not listed falls
		/// through to TenderClass.Unknown. GetPaymentCategory repeats these same code groups, so a
		/// code moved here must be moved there as well to keep the two tables consistent.
		/// </summary>
		public static TenderClass GetTenderClass (byte verificationCode)
		{
			// C# has no octal literals, so a leading zero is decimal: 021 is twenty-one and 005 is
			// five.
			switch (verificationCode) {
				case 005:
					return TenderClass.Coupon;
				case 021:
				case 022:
				case 023:
				case 024:
				case 025:
				case 026:
				case 027:
				case 028:
				case 029:
				case 221:
				case 222:
				case 223:
				case 224:
				case 225:
				case 226:
				case 227:
				case 228:
				case 229:
					return TenderClass.GenericAuthorization;
				case 001:
				case 010:
				case 051:
				case 052:
				case 053:
				case 054:
				case 055:
				case 056:
				case 057:
				case 058:
				case 059:
				case 081:
				case 082:
				case 083:
				case 084:
				case 085:
				case 086:
				case 087:
				case 088:
				case 089:
				case 100:
				case 101:
				case 102:
				case 103:
				case 104:
				case 105:
				case 106:
				case 107:
				case 108:
				case 109:
				case 133:
				case 139:
				case 186:
				case 191:
				case 199:
				case 234:
				case 235:
				case 236:
				case 237:
					return TenderClass.Room;
				case 013:
				case 014:
				case 015:
				case 016:
				case 071:
				case 072:
				case 073:
				case 074:
				case 075:
				case 076:
				case 077:
				case 078:
				case 079:
				case 091:
				case 092:
				case 093:
				case 094:
				case 095:
				case 111:
				case 112:
				case 113:
				case 114:
				case 115:
				case 116:
				case 117:
				case 118:
				case 119:
				case 128:
				case 130:
				case 131:
				case 132:
				case 135:
				case 136:
				case 137:
				case 138:
				case 163:
				case 164:
				case 165:
				case 166:
				case 167:
				case 168:
				case 169:
				case 170:
				case 171:
				case 172:
				case 173:
				case 174:
				case 187:
				case 188:
				case 189:
				case 190:
				case 192:
				case 231:
				case 232:
				case 233:
				case 254:
					return TenderClass.Pms;
				case 006:
				case 007:
				case 008:
				case 009:
				case 129:
					return TenderClass.Folio;
				case 011:
				case 012:
				case 030:
				case 031:
				case 032:
				case 033:
				case 034:
				case 035:
				case 036:
				case 037:
				case 038:
				case 061:
				case 062:
				case 063:
				case 064:
				case 065:
				case 066:
				case 067:
				case 068:
				case 069:
				case 110:
				case 122:
				case 134:
				case 140:
				case 141:
				case 143:
				case 144:
				case 146:
				case 185:
					return TenderClass.CreditCard;
				case 120:
				case 121:
					return TenderClass.ElectronicPaymentInterface;
				case 123:
					return TenderClass.Diebold;
				case 150:
				case 151:
				case 152:
				case 200:
				case 201:
				case 202:
				case 203:
				case 204:
				case 205:
				case 206:
					return TenderClass.CampusCard;
				case 154:
				case 155:
				case 156:
				case 157:
				case 158:
				case 159:
				case 160:
				case 161:
				case 162:
				case 176:
				case 177:
				case 179:
					return TenderClass.GiftCard;
				case 178:
				case 230:
					return TenderClass.ResortCard;
				case 097:
				case 098:
				case 099:
				case 175:
				case 182:
				case 183:
				case 238:
				case 239:
				case 240:
					return TenderClass.Loyalty;
				case 002:
				case 003:
				case 004:
				case 017:
				case 018:
				case 019:
				case 039:
				case 040:
				case 041:
				case 042:
				case 043:
				case 044:
				case 045:
				case 046:
				case 047:
				case 048:
				case 049:
				case 050:
				case 060:
				case 070:
				case 080:
				case 090:
				case 096:
					return TenderClass.General;
				// Codes absent from every case, such as 145 and 147, are classified Unknown here.
				default:
					return TenderClass.Unknown;
			}
		}

		/// <summary>
		/// Mirrors GetTenderClass group for group, with two differences: the codes that
		/// GetTenderClass calls General return Unknown here, and 145 and 147 return Wallet, which
		/// GetTenderClass sends to Unknown.
		/// </summary>
		public static PaymentCategory GetPaymentCategory (byte verificationCode)
		{
			switch (verificationCode) {
				case 005:
					return PaymentCategory.Coupon;
				case 021:
				case 022:
				case 023:
				case 024:
				case 025:
				case 026:
				case 027:
				case 028:
				case 029:
				case 221:
				case 222:
				case 223:
				case 224:
				case 225:
				case 226:
				case 227:
				case 228:
				case 229:
					return PaymentCategory.GenericAuthorization;
				case 001:
				case 010:
				case 051:
				case 052:
				case 053:
				case 054:
				case 055:
				case 056:
				case 057:
				case 058:
				case 059:
				case 081:
				case 082:
				case 083:
				case 084:
				case 085:
				case 086:
				case 087:
				case 088:
				case 089:
				case 100:
				case 101:
				case 102:
				case 103:
				case 104:
				case 105:
				case 106:
				case 107:
				case 108:
				case 109:
				case 133:
				case 139:
				case 186:
				case 191:
				case 199:
				case 234:
				case 235:
				case 236:
				case 237:
					return PaymentCategory.Room;
				case 013:
				case 014:
				case 015:
				case 016:
				case 071:
				case 072:
				case 073:
				case 074:
				case 075:
				case 076:
				case 077:
				case 078:
				case 079:
				case 091:
				case 092:
				case 093:
				case 094:
				case 095:
				case 111:
				case 112:
				case 113:
				case 114:
				case 115:
				case 116:
				case 117:
				case 118:
				case 119:
				case 128:
				case 130:
				case 131:
				case 132:
				case 135:
				case 136:
				case 137:
				case 138:
				case 163:
				case 164:
				case 165:
				case 166:
				case 167:
				case 168:
				case 169:
				case 170:
				case 171:
				case 172:
				case 173:
				case 174:
				case 187:
				case 188:
				case 189:
				case 190:
				case 192:
				case 231:
				case 232:
				case 233:
				case 254:
					return PaymentCategory.Pms;
				case 006:
				case 007:
				case 008:
				case 009:
				case 129:
					return PaymentCategory.Folio;
				case 011:
				case 012:
				case 030:
				case 031:
				case 032:
				case 033:
				case 034:
				case 035:
				case 036:
				case 037:
				case 038:
				case 061:
				case 062:
				case 063:
				case 064:
				case 065:
				case 066:
				case 067:
				case 068:
				case 069:
				case 110:
				case 122:
				case 134:
				case 140:
				case 141:
				case 143:
				case 144:
				case 146:
				case 185:
					return PaymentCategory.CreditCard;
				case 120:
				case 121:
					return PaymentCategory.ElectronicPaymentInterface;
				case 123:
					return PaymentCategory.Diebold;
				case 150:
				case 151:
				case 152:
				case 200:
				case 201:
				case 202:
				case 203:
				case 204:
				case 205:
				case 206:
					return PaymentCategory.CampusCard;
				case 154:
				case 155:
				case 156:
				case 157:
				case 158:
				case 159:
				case 160:
				case 161:
				case 162:
				case 176:
				case 177:
				case 179:
					return PaymentCategory.GiftCard;
				case 178:
				case 230:
					return PaymentCategory.ResortCard;
				case 097:
				case 098:
				case 099:
				case 175:
				case 182:
				case 183:
				case 238:
				case 239:
				case 240:
					return PaymentCategory.Loyalty;
				// These are the codes GetTenderClass maps to General; there is no General category
				// here, so they share Unknown with unlisted codes.
				case 002:
				case 003:
				case 004:
				case 017:
				case 018:
				case 019:
				case 039:
				case 040:
				case 041:
				case 042:
				case 043:
				case 044:
				case 045:
				case 046:
				case 047:
				case 048:
				case 049:
				case 050:
				case 060:
				case 070:
				case 080:
				case 090:
				case 096:
					return PaymentCategory.Unknown;
				// The only codes that map to Wallet; they appear in no case of GetTenderClass.
				case 145:
				case 147:
					return PaymentCategory.Wallet;
				default:
					return PaymentCategory.Unknown;
			}
		}

		/// <summary>
		/// Collapses tender classes into account types: Room, Pms and Folio all become Pms;
		/// CreditCard and CampusCard both become CreditCard; and Loyalty becomes PromotionHeader.
		/// </summary>
		public static PaymentAccountType GetPaymentAccountType (TenderClass tenderClass)
		{
			switch (tenderClass) {
				case TenderClass.Coupon:
					return PaymentAccountType.Coupon;
				case TenderClass.GenericAuthorization:
					return PaymentAccountType.GenericAuthorization;
				case TenderClass.Room:
				case TenderClass.Pms:
				case TenderClass.Folio:
					return PaymentAccountType.Pms;
				case TenderClass.CreditCard:
				case TenderClass.CampusCard:
					return PaymentAccountType.CreditCard;
				case TenderClass.GiftCard:
					return PaymentAccountType.GiftCard;
				case TenderClass.ResortCard:
					return PaymentAccountType.ResortCard;
				case TenderClass.Loyalty:
					return PaymentAccountType.PromotionHeader;
				// General, ElectronicPaymentInterface and Diebold have no case and reach the
				// default, so they return Cash just as Unknown does.
				case TenderClass.Unknown:
				default:
					return PaymentAccountType.Cash;
			}
		}
	}

	public class WalletData
	{
		public string FollowOnData
		{ get; set; }

		public string MaskedMerchantStoreCode
		{ get; set; }
	}

	/// <summary>
	/// Holds resort-card swipe or keyed data carried with a payment; its setters do no length
	/// checks.
	/// </summary>
	public class ResortCardData
	{
		public string CardNumber
		{ get; set; }

		public string Track1
		{ get; set; }

		public string Track2
		{ get; set; }

		public string CustomerName
		{ get; set; }

		public string CustomerId
		{ get; set; }

		public string TransactionId
		{ get; set; }

		public bool HasTrackData
		{
			// True when at least one track is non-empty; it is false only when both tracks are
			// null or empty.
			get { return !(string.IsNullOrEmpty (Track1) && string.IsNullOrEmpty (Track2)); }
		}
	}

	/// <summary>
	/// Plain gift-card details; its setters do no validation, and which of the Is… operation flags
	/// are set together is left to callers.
	/// </summary>
	public class GiftCardData
	{
		public string CardNumber
		{ get; set; }

		public string MaskedCardNumber {
			get;
			set;
		}

		public string InvoiceId
		{ get; set; }

		public string TransactionFollowOnData
		{ get; set; }

		public int SaleAmount {
			get;
			set;
		}

		public bool IsRecharge
		{ get; set; }

		public bool IsCashout
		{ get; set; }

		public bool IsReturn
		{ get; set; }

		public bool IsSale
		{ get; set; }

		public bool IsSupportauth
		{ get; set; }

		public bool IsSVS
		{ get; set; }
	}

	public class LoyaltyData
	{
		public int Points
		{ get; set; }

		public int Amount
		{ get; set; }

		public string Id
		{ get; set; }

		public byte Type
		{ get; set; }

		public string Name
		{ get; set; }

		public string VoucherId
		{ get; set; }

		public string VoucherDescription
		{ get; set; }

		public string TransactionId
		{ get; set; }

		public string PatronId
		{ get; set; }

		public string VoucherName
		{ get; set; }
	}

	/// <summary>
	/// Generic authorization details; TypeId is expected to come from
	/// GaTypeIdFromTenderVerificationCode.
	/// </summary>
	public class GenericAuthorizationData
	{
		public byte TypeId
		{ get; set; }

		public int RemainingBalance
		{ get; set; }

		public int ChargesToDate
		{ get; set; }

		/// <summary>
		/// Converts the GenericAuthorization verification codes that GetTenderClass recognises into
		/// a type id from 1 to 9. Both code ranges map onto the same ids, so 23 and 223 each yield
		/// 3.
		/// </summary>
		public static byte GaTypeIdFromTenderVerificationCode (byte code)
		{
			if (code >= 021 && code <= 029) { // old fashion code
				// The subtraction cannot underflow because code is at least 21 here; for example,
				// 29 - 20 gives 9.
				return (byte) (code - 020);
			}
			if (code >= 221 && code <= 229) { // POSCS code
				return (byte) (code - 220);
			}
			// Any other code throws, so callers should check that the code classifies as
			// GenericAuthorization before calling.
			throw new ArgumentOutOfRangeException (String.Format ("Verification code {0} is not a valid GA tender code.", code));
		}
	}

	/// <summary>
	/// Card authorization and settlement details. Most string setters accept null, store values up
	/// to the matching MaxLength constant and throw InvalidCheckOrderOperation (via
	/// Payment.CreateOutOfRangeException) when a value is longer, keeping the old value. Properties
	/// with plain auto-accessors accept any length.
	/// </summary>
	public class CreditCardData
	{
		public const int MaxLengthTransactionStateInfo = 32;

		public const int MaxLengthEmvInfoData = 31;

		public const int MaxLengthSettleData = 30;
		string _settleData;
		public const int MaxLengthIssueNumber = 3;
		string _issueNumber;
		public const int MaxLengthAuxilarySettleCode = 14;
		string _auxilarySettleCode;
		public const int MaxLengthAuxilaryAuthorizationCode = 14;
		string _auxilaryAuthorizationCode;
		public const int MaxLengthAuthorizationCode = 8;
		string _authorizationCode;
		public const int MaxLengthMaskedCardNumber = 19;
		string _maskedCardNumber;
		string _cardNumber;

		public string CardNumber
		{
			get { return _cardNumber; }
			set {
				if (value != null) {
					// The full card number is checked against the same 19-character limit as
					// MaskedCardNumber.
					if (value.Length > MaxLengthMaskedCardNumber) {
						throw Payment.CreateOutOfRangeException ("CardNumber", value, MaxLengthMaskedCardNumber);
					}
				}
				_cardNumber = value;
			}
		}

		public string MaskedCardNumber
		{
			get { return _maskedCardNumber; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthMaskedCardNumber) {
						throw Payment.CreateOutOfRangeException ("MaskedCardNumber", value, MaxLengthMaskedCardNumber);
					}
				}
				_maskedCardNumber = value;
			}
		}

		public const int MaxLengthCardExpirationDate = 4;
		string _cardExpirationDate;

		/// <summary>
		/// Limited to 4 characters; longer values throw rather than being trimmed.
		/// </summary>
		public string CardExpirationDate
		{
			get { return _cardExpirationDate; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthCardExpirationDate) {
						throw Payment.CreateOutOfRangeException ("CardExpirationDate", value, MaxLengthCardExpirationDate);
					}
				}
				_cardExpirationDate = value;
			}
		}

		public const int MaxLengthPostalCode = 9;
		string _postalCode;

		public string PostalCode
		{
			get { return _postalCode; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthPostalCode) {
						throw Payment.CreateOutOfRangeException ("PostalCode", value, MaxLengthPostalCode);
					}
				}
				_postalCode = value;
			}
		}

		public DateTime AuthorizationTime
		{ get; set; }

		public string AuthorizationCode
		{
			get { return _authorizationCode; }
			set {
				if (value != null && value.Length > MaxLengthAuthorizationCode) {
					_authorizationCode = value.Substring (0, 6);
				} else {
					_authorizationCode = value;
				}
			}
		}

		public CreditCardAuthorizationMethod AuthorizationMethod
		{ get; set; }

		public string TransactionStateInfo
		{ get; set; }

		public string P2PEData
		{ get; set; }

		public const int MaxLengthReferenceRetrievalNumber = 32;
		string _referenceRetrievalNumber;
		public string SecurityToken
		{ get; set; }

		public byte AuthorizationCenter
		{ get; set; }

		public string IssueNumber
		{
			get { return _issueNumber; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthIssueNumber) {
						throw Payment.CreateOutOfRangeException ("IssueNumber", value, MaxLengthIssueNumber);
					}
				}
				_issueNumber = value;
			}
		}

		public string StartDate
		{ get; set; }

		public byte VerificationMode
		{ get; set; }

		public PaymentCardEntryMode EntryMode
		{ get; set; }

		public bool IsFallBackSwipe
		{ get; set; }

		public bool IsRfid
		{ get; set; }

		public int Track1Length
		{
			// Reports 0 for a null track instead of throwing, and otherwise the string's character
			// count.
			get { return Track1Data != null ? Track1Data.Length : 0; }
		}

		public string Track1Data
		{ get; set; }

		public string Track1Extra
		{ get; set; }

		public string Track2Data
		{ get; set; }

		public int Track2Length
		{
			get { return Track2Data != null ? Track2Data.Length : 0; }
		}

		public string Track2Extra
		{ get; set; }

		public bool HasTrackData
		{
			// Same rule as ResortCardData.HasTrackData: any non-empty track is enough to return
			// true.
			get { return !(string.IsNullOrEmpty (Track1Data) && string.IsNullOrEmpty (Track2Data)); }
		}

		public string ExtraReference
		{ get; set; }

		public string Message
		{ get; set; }

		public string SettleData
		{
			get { return _settleData; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthSettleData) {
						throw Payment.CreateOutOfRangeException ("SettleData", value, MaxLengthSettleData);
					}
				}
				_settleData = value;
			}
		}

		public string AuthorizationExtraReference1
		{ get; set; }

		public string AuthorizationExtraReference2
		{ get; set; }

		public string AuxilarySettleCode
		{
			get { return _auxilarySettleCode; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthAuxilarySettleCode) {
						throw Payment.CreateOutOfRangeException ("AuxilarySettleCode", value, MaxLengthAuxilarySettleCode);
					}
				}
				_auxilarySettleCode = value;
			}
		}

		public string AuxilaryAuthorizationCode
		{
			get { return _auxilaryAuthorizationCode; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthAuxilaryAuthorizationCode) {
						throw Payment.CreateOutOfRangeException ("AuxilaryAuthorizationCode", value, MaxLengthAuxilaryAuthorizationCode);
					}
				}
				_auxilaryAuthorizationCode = value;
			}
		}

		/// <summary>
		/// Accepts up to 32 characters; a 33-character value throws before the field is written.
		/// </summary>
		public string ReferenceRetrievalNumber
		{
			get { return _referenceRetrievalNumber; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthReferenceRetrievalNumber) {
						throw Payment.CreateOutOfRangeException ("ReferenceRetrievalNumber", value, MaxLengthReferenceRetrievalNumber);
					}
				}
				_referenceRetrievalNumber = value;
			}
		}

		public string FollowOnData
		{ get; set; }

		public EmvInfo EmvInfo
		{ get; set; }

		public string AuthorizationTracking
		{ get; set; }

		public const int MaxLengthP2PEData = 32;

		public string CustProfId
		{ get; set; }

	}

	/// <summary>
	/// EMV chip-transaction fields, each length-limited in the same way as CreditCardData: null
	/// passes, over-length throws and the old value is kept. It uses its own private exception
	/// builder with the same message format instead of Payment.CreateOutOfRangeException.
	/// </summary>
	public class EmvInfo
	{
		public const int MaxLengthMode = 16;
		string _mode;
		public const int MaxLengthApplicationLabel = 64;
		string _applicationLabel;
		public const int MaxLengthApplicationIdentifier = 64;
		string _applicationIdentifier;
		public const int MaxLengthTerminalVerificationResults = 32;
		string _terminalVerificationResults;
		public const int MaxLengthIssuerApplicationData = 96;
		string _issuerApplicationData;
		public const int MaxLengthTransactionStatusInfo = 8;
		string _transationStatusInfo;
		public const int MaxLengthAuthorizationResponseCode = 4;
		string _authorizationResponseCode;
		public const int MaxLengthCryptogram = 64;
		string _cryptogram;

		public string Mode
		{
			get { return _mode; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthMode) {
						throw CreateOutOfRangeException ("Mode", value, MaxLengthMode);
					}
				}
				_mode = value;
			}
		}

		public string ApplicationLabel
		{
			get { return _applicationLabel; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthApplicationLabel) {
						throw CreateOutOfRangeException ("ApplicationLabel", value, MaxLengthApplicationLabel);
					}
				}
				_applicationLabel = value;
			}
		}

		public string ApplicationIdentifier
		{
			get { return _applicationIdentifier; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthApplicationIdentifier) {
						throw CreateOutOfRangeException ("ApplicationIdentifier", value, MaxLengthApplicationIdentifier);
					}
				}
				_applicationIdentifier = value;
			}
		}

		public string TerminalVerificationResults
		{
			get { return _terminalVerificationResults; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthTerminalVerificationResults) {
						throw CreateOutOfRangeException ("TerminalVerificationResults", value, MaxLengthTerminalVerificationResults);
					}
				}
				_terminalVerificationResults = value;
			}
		}

		public string IssuerApplicationData
		{
			get { return _issuerApplicationData; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthIssuerApplicationData) {
						throw CreateOutOfRangeException ("IssuerApplicationData", value, MaxLengthIssuerApplicationData);
					}
				}
				_issuerApplicationData = value;
			}
		}

		public string TransationStatusInfo
		{
			get { return _transationStatusInfo; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthTransactionStatusInfo) {
						throw CreateOutOfRangeException ("TransationStatusInfo", value, MaxLengthTransactionStatusInfo);
					}
				}
				_transationStatusInfo = value;
			}
		}

		public string AuthorizationResponseCode
		{
			get { return _authorizationResponseCode; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthAuthorizationResponseCode) {
						throw CreateOutOfRangeException ("AuthorizationResponseCode", value, MaxLengthAuthorizationResponseCode);
					}
				}
				_authorizationResponseCode = value;
			}
		}

		public string Cryptogram
		{
			get { return _cryptogram; }
			set {
				if (value != null) {
					if (value.Length > MaxLengthCryptogram) {
						throw CreateOutOfRangeException ("Cryptogram", value, MaxLengthCryptogram);
					}
				}
				_cryptogram = value;
			}
		}

		/// <summary>
		/// Same text and fault code as Payment.CreateOutOfRangeException; it returns the exception,
		/// and the setters above throw it.
		/// </summary>
		static InvalidCheckOrderOperation CreateOutOfRangeException (string property, string value, int maxLength)
		{
			var message = String.Format ("Payment {0} cannot exceed {1} characters. Actual value was {2}.",
				property, maxLength, value);
			return new InvalidCheckOrderOperation (POSServiceFaultMessageCode.GenericBusinessRuleViolation, message);
		}
	}

	/// <summary>
	/// Aggregates the payments on a check; each total is recomputed by enumerating the collection
	/// on every read, so the totals are never cached or stale.
	/// </summary>
	public class PaymentCollection : OrderCollection<Payment>
	{
		public long GrossAllocatedRevenueAmount {
			get {
				// The running total is an int, which is widened to long only on return.
				var total = 0;
				foreach (var payment in this) {
					// Sums raw PaymentAmount, so tips, change and breakage are included in this
					// total.
					total += payment.PaymentAmount;
				}
				return total;
			}
		}

		public long NetAllocatedRevenueAmount {
			get {
				var total = 0;
				foreach (var payment in this) {
					// Sums each payment's PaymentAmount minus tip, breakage and change; for
					// example, payments netting 2000 and 1500 give 3500.
					total += payment.AllocatedRevenueAmount;
				}
				return total;
			}
		}

		public long NonCompNetAllocatedRevenueAmount {
			get {
				var total = 0;
				foreach (var payment in this) {
					// Comp tenders are skipped, so this total equals NetAllocatedRevenueAmount
					// minus the net amounts of payments flagged IsCompTender.
					if (!payment.IsCompTender) {
						total += payment.AllocatedRevenueAmount;
					}
				}
				return total;
			}
		}

		public int CountAutoRemovedTenders {
			// Counts payments whose IsSplitTaxRemoved flag is set; IsAutoRemoveTax is not
			// consulted.
			get { return this.Sum (t => t.IsSplitTaxRemoved ? 1 : 0); }
		}

		public bool HasCoupon {
			get {
				foreach (var payment in this) {
					// Detection uses the runtime type: only PaymentCoupon instances count, not
					// plain Payments whose verification code classifies as Coupon.
					var coupon = payment as PaymentCoupon;
					if (coupon != null) {
						return true;
					}
				}
				return false;
			}
		}

		public int TotalBreakage {
			// Enumerable.Sum over int runs in a checked context, so a total beyond int range
			// throws OverflowException instead of wrapping.
			get { return this.Sum (t => t.BreakageAmount); }
		}

		public int TotalChange {
			get { return this.Sum (t => t.ChangeAmount); }
		}

		public int TotalTips {
			get { return this.Sum (t => t.TipAmount); }
		}
	}

	/// <summary>
	/// Marks a coupon payment by type, which is what PaymentCollection.HasCoupon tests for.
	/// </summary>
	public class PaymentCoupon : Payment
	{
		/// <summary>
		/// This declaration hides Payment.CouponId rather than overriding it, so code holding the
		/// object through a Payment reference reads and writes the base property's separate value.
		/// </summary>
		public int CouponId
		{ get; set; }

		public int Quantity
		{ get; set; }
	}


}
