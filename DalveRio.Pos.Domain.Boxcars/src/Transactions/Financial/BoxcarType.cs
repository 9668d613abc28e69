/*
 * Names the byte values that mark each record type, the one-byte sub-type values some records
 * carry, and two value structs used as record slots. A record's first byte is cast to BoxcarType
 * when read and written back as a byte when stored, so these numbers are the stored format:
 * changing one changes which class a stored record belongs to. The sub-type enums are byte-based,
 * so the generic enum field of BoxcarFields stores each of them in one byte.
 */
namespace DalveRio.Pos.Domain.Boxcars.Transactions.Financial
{
    /// <summary>
    /// The type byte of an LSR record. The numbers the Tlog stream shares (ORDER_CHECK, GUID,
    /// TIME_CLOSED, GUEST_ID, GUEST_NAME) are those of TlogRecordTypeId.
    /// </summary>
    public enum BoxcarType : byte
    {
        /// <summary>
        /// Any byte can be cast to this enum, so a stored value from 100 to 254 reads as an unnamed
        /// type instead of failing; compare against the named values rather than assuming one
        /// matches.
        /// </summary>
        ORDER_CHECK = 0,
        ORDER_CHECK2 = 1,
        OL_CHECK3 = 2,
        OL_CHECK4 = 3,
        ORDER_AMOUNT = 4,
        ORDER_BANK = 5,
        ORDER_TABLE = 6,
        ORDER_TABLEW = 7,
        ORDER_TAG = 8,
        ORDER_SERVER = 9,
        ORDER_TEAM = 10,
        ORDER_REVENUE = 11,
        ORDER_TAX = 12,
        ORDER_GUID = 13,
        ORDER_TAX2 = 14,
        ORDER_GRAT = 15,
        ORDER_GRATX = 16,
        ORDER_EMPTIPGRAT = 17,
        ORDERENTITYTAX = 18,
        ORDER_LOYALCHK = 19,
        OL_ENGAGE_ACCURAL_TXN_ID = 20,
        OL_PACKAGE = 21,
        ORDER_ITEM = 22,
        ORDER_ITEM1 = 23,
        ORDER_ITEM2 = 24,
        ORDER_ITEM3 = 25,
        ORDER_ITEM4 = 26,
        ORDER_ITEM5 = 27,
        OL_SELGRP = 28,
        OL_WEIGHT = 29,
        ORDER_SKU = 30,
        ORDER_MODIFIER = 31,
        ORDER_MOD2 = 32,
        ORDER_SPECINST = 33,
        ORDER_SPECINSTW = 34,
        ORDER_DISCOUNT = 35,
        ORDER_DISCOUNT1 = 36,
        ORDER_DISCTEXT = 37,
        ORDER_PRDATA_AND_OL_ITEMMODDISCS = 38,
        OL_ORIGACNT_AND_OL_MODDISCS = 39,
        ORDER_CHGRP = 40,
        OL_CHGRP2 = 41,
        OL_KITCHENFLAGS = 42,
        OL_AUTH = 43,
        OL_AUTH2 = 44,
        ORDER_TENDER = 45,
        ORDER_TENDER2 = 46,
        ORDER_TENDINFO = 47,
        TENDER_GUID = 48,
        ORDER_TENDER_ASSOCGUID = 49,
        PAYINFO1 = 50,
        ORDER_ROOM = 51,
        ORDER_POST = 52,
        ORDER_ACNT = 53,
        ORDER_ACNT_NAME = 54,
        ORDER_COUP = 55,
        ORDER_GA1 = 56,
        ORDER_GA2 = 57,
        ORDER_CCA = 58,
        OL_TIME_OPEN = 59,
        OL_TIME_CLOSE = 60,
        /// <summary>
        /// ORDERSTARTTIME and ORDERENDTIME are aliases that share 59 and 60 with OL_TIME_OPEN and
        /// OL_TIME_CLOSE. One switch cannot list both names of a pair, and ToString of those values
        /// may show either name.
        /// </summary>
        ORDERSTARTTIME = OL_TIME_OPEN,
        ORDERENDTIME = OL_TIME_CLOSE,
        OL_CCAAUX = 61,
        OL_CCAAUX2 = 62,
        OL_CCAAUX3 = 63,
        OL_CCAAUX4 = 64,
        OL_CARDCRYPT = 65,
        ORDER_GIFTCARD = 66,
        OL_RTP_CARD = 67,
        ORDER_GIFTACNT = 68,
        ORDER_INVOICEID = 69,
        ORDER_FOLLOWON = 70,
        ORDER_VNDRTXID = 71,
        ORDER_TXSTATE = 72,
        ORDER_PROMOHDR = 73,
        ORDER_PROMOITEM = 74,
        ORDER_PROMONAME = 75,
        OL_GUESTINFO_ID = 76,
        OL_GUESTINFO_NAME = 77,
        OL_GUESTTIER = 78,
        ORDER_VOUCHER_ID = 79,
        ORDER_VOUCHER_DESC = 80,
        ORDER_VOUCHER_NAME = 81,
        OL_PATRONID = 82,
        ORDER_SIGCAPHDR = 83,
        ORDER_SIGCAPDATA = 84,
        ORDER_ARNUMBER = 85,
        ORDER_TINUMBER = 86,
        ORDER_ORNUMBER = 87,
        ORDER_RECEIPT = 88,
        ORDER_RECEIPTW = 89,
        ORDER_ITEMVAT = 90,
        ORDER_REVVAT = 91,
        ORDER_GRATVAT = 92,
        ORDER_TAXVAT = 93,
        OL_ANSIDATA = 94,
        OL_UNICODEDATA = 95,
        ORDER_SECTOK = 96,
        ORDER_P2PEDATA = 97,
        ORDER_EMVINFO = 98,
        /// <summary>
        /// 99 is the highest named stored type. NONE (255) is what GetNextBoxcarType returns when
        /// fewer than 35 bytes follow a record, so it must stay outside the range of stored types.
        /// </summary>
        ORDER_RRN = 99,

        /// <summary>No whole record follows (see <see cref="Boxcar.GetNextBoxcarType"/>).</summary>
        NONE = 255,
    }

    /// <summary>The meaning of the text of an OL_ANSIDATA record.</summary>
    public enum AnsiTextType : byte
    {
        /// <summary>
        /// Written as one byte, the first of the OL_ANSIDATA data. Values start at 1, so a zeroed
        /// field reads back as 0, which has no name.
        /// </summary>
        DeliveryPhone = 1,
        DeliveryPostalCode = 2,
        InquiryAuthAccountNumber = 3,
        OperaInquiryAccountNumber = 4,
        FiscalError = 5,
        /// <summary>
        /// FiscalErrorCode is another name for 5, not a separate meaning.
        /// </summary>
        FiscalErrorCode = FiscalError,
        Profile = 6,
        QrCodeData = 7,
        WalletMerchandStoreCode = 8,
    }

    /// <summary>The meaning of the text of an OL_UNICODEDATA record.</summary>
    public enum UnicodeTextType : byte
    {
        /// <summary>
        /// Written as one byte before the one-byte object index in OL_UNICODEDATA. Like
        /// AnsiTextType, it starts at 1.
        /// </summary>
        DeliveryAddress = 1,
        DeliveryCustName = 2,
        DeliveryCutleryInfo = 3,
        DeliveryPickUpTime = 4,
        DeliveryType = 5,
        QrCodeCaption = 6,
        TaxDescription = 7,
    }

    /// <summary>The EMV value an ORDER_EMVINFO record carries.</summary>
    public enum EmvInfoSubType : byte
    {
        /// <summary>
        /// Stored as the byte after pay_index in ORDER_EMVINFO; each record carries one of these
        /// values with its text.
        /// </summary>
        Mode = 1,
        ApplicationLabel = 2,
        ApplicationIdentifier = 3,
        TerminalVerificationResults = 4,
        IssuerApplicationData = 5,
        TransationStatusInfo = 6,
        AuthorizationResponseCode = 7,
        Cryptogram = 8,
    }

    /// <summary>Tender verification codes whose payments write their own records.</summary>
    public enum TenderVerificationCodeId : byte
    {
        LoyaltyPromotion = 96,
        LoyaltyPromotionForCasino1 = 97,
        LoyaltyPromotionForCasino2 = 98,
        LoyaltyPromotionForCasino3 = 99,
        LoyaltyNamedWallet = 145,
        LoyaltyAnonymousWallet = 147,
        CasinoManagement = 238,
        EngageTenderTypeAccount = 239,
        EngageTenderTypeVoucher = 240,
    }

    /// <summary>One discount slot of an item's discount record.</summary>
    public struct DiscountItem
    {
        public short Id;
        public int Amount;
    }

    /// <summary>One tax slot of an ORDERENTITYTAX record, amounts in pennies.</summary>
    public struct EntityTaxInfo
    {
        /// <summary>
        /// ORDERENTITYTAX stores each slot as these three fields in this order, 2 + 4 + 4 = 10
        /// little-endian bytes, so three slots take 30 of the 34 data bytes.
        /// </summary>
        public short iTaxId;
        public int TaxAmt;
        public int ReceivedAmt;
    }
}
